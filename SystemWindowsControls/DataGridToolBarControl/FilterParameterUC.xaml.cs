/*
 * A filter editor control in which the user picks a column, an operator and a value, then confirms
 * or cancels. InitForm fills the column list, and selecting a column rebuilds the operator list
 * for that column's data type. The buttons, Enter and Escape set DialogResult and
 * AddFilterDefToFilter and close the hosting Popup; the caller then reads ColumnName, Title,
 * Operator and Mark. The instance remembers the last confirmed column and preselects it the next
 * time.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace System.Windows.Controls.DataGridToolBarControl {
    public partial class FilterParameterUC : UserControl {

        /// <summary>
        /// Operator entry; ToString returns Mark, so Mark is shown wherever the combo box renders
        /// the item as plain text.
        /// </summary>
        public class ItemClass {
            public string Mark { get; set; }
            public string Text { get; set; }
            public FilterOperator_DGTB Value { get; set; }
            public override string ToString() {
                return Mark;
            }
        }

        public bool DialogResult { get; set; }
        public Type DataType { get; private set; }
        /// <summary>
        /// Null while no column is selected; Title follows the same rule.
        /// </summary>
        public string ColumnName {
            get {
                string r = null;
                if (comLabel.SelectedIndex != -1) {
                    r = (comLabel.SelectedItem as DataGridToolBarFilterItemInternal).ColumnName;
                }
                return r;
            }
        }
        public string Title {
            get {
                string r = null;
                if (comLabel.SelectedIndex != -1) {
                    r = (comLabel.SelectedItem as DataGridToolBarFilterItemInternal).Title;
                }
                return r;
            }
        }
        /// <summary>
        /// Operator and Mark need a selected operator; selecting a column and the Loaded handler
        /// both set index 0.
        /// </summary>
        public FilterOperator_DGTB Operator {
            get {
                return (comOperator.SelectedItem as ItemClass).Value;
            }
        }
        public string Mark {
            get {
                return (comOperator.SelectedItem as ItemClass).Mark;
            }
        }

        /// <summary>
        /// True when confirmed through OK-plus or Ctrl+Enter, false for plain OK; reset to false on
        /// Loaded.
        /// </summary>
        public bool AddFilterDefToFilter {
            get;
            private set;
        }

        public FilterParameterUC() {
            InitializeComponent();

            this.KeyDown += new KeyEventHandler(maFilterParameterUC_KeyDown);
            this.Loaded += new RoutedEventHandler(maFilterParameterUC_Loaded);
            this.buOK.Click += new RoutedEventHandler(buOK_Click);
            this.buOKPlus.Click += new RoutedEventHandler(buOKPlus_Click);
            this.buCancel.Click += new RoutedEventHandler(buCancel_Click);
            this.comLabel.SelectionChanged += new SelectionChangedEventHandler(comLabel_SelectionChanged);
        }

        internal void InitForm(List<DataGridToolBarFilterItemInternal> filterItems_, DataGridToolBarFilterItemInternal currentItem_ , string textValue_) {
            // An empty list returns at once and leaves any previous items and text untouched.
            if (filterItems_.Count == 0)
                return;
            comLabel.DisplayMemberPath = "Title";
            comLabel.ItemsSource = filterItems_;
            // Without an explicit item, the column last confirmed through RunOK is preselected; if
            // nothing ends up selected, the first column is chosen.
            if (currentItem_ == null) currentItem_ = _lastfilterItem;
            if (currentItem_ != null) comLabel.SelectedItem = currentItem_;
            if (comLabel.SelectedItem == null) comLabel.SelectedIndex = 0;

            txtValue.Text = textValue_;
            // Puts the caret after the first character with no text selected.
            txtValue.SelectionStart = 1;
            txtValue.SelectionLength = 0;
        }

        public void RunCancel() {
            DialogResult = false;
            ClosePopup();
        }

        public void RunOK(bool addToFilter) {
            AddFilterDefToFilter = addToFilter;
            // Remembered before closing so the next InitForm call without a current item reselects
            // this column.
            _lastfilterItem = comLabel.SelectedItem as DataGridToolBarFilterItemInternal;
            DialogResult = true;
            ClosePopup();
        }

        private void ClosePopup() {
            // Closes only when the direct parent is a Popup; in any other host the control stays
            // visible.
            if (this.Parent is Popup) {
                (this.Parent as Popup).IsOpen = false;
            }
        }

        private void buCancel_Click(object sender, RoutedEventArgs e) {
            RunCancel();
        }

        private void buOK_Click(object sender, RoutedEventArgs e) {
            RunOK(false);
        }

        private void buOKPlus_Click(object sender, RoutedEventArgs e) {
            RunOK(true);
        }

        private void maFilterParameterUC_Loaded(object sender, RoutedEventArgs e) {
            // Reset on each load so that results from an earlier opening do not carry over.
            DialogResult = false;
            AddFilterDefToFilter = false;
            comOperator.SelectedIndex = 0;
            txtValue.Focus();
        }

        private void maFilterParameterUC_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                e.Handled = true;
                RunCancel();
            }
            else if (e.Key == Key.Enter) {
                // Ctrl+Enter acts like OK-plus and plain Enter acts like OK. Marking the key as
                // handled stops it from reaching parent elements.
                e.Handled = true;
                RunOK((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.None);
            }
        }

        /// <summary>
        /// Kept across InitForm calls, so the remembered column lasts for the lifetime of this
        /// instance.
        /// </summary>
        DataGridToolBarFilterItemInternal _lastfilterItem;

        private void comLabel_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            DataGridToolBarFilterItemInternal item = (comLabel.SelectedItem as DataGridToolBarFilterItemInternal);
            if (item == null)
                return;
            // Text operators are offered only for string columns. For example, a string column
            // gets six entries starting with Contains, while any other type gets three starting
            // with IsEqualTo.
            bool dataIsString = item.DataType == typeof(string);
            List<ItemClass> items_ = new List<ItemClass>();
            if (dataIsString)
                items_.Add(new ItemClass() { Mark = "-", Text = LangResources.LocalizedStrings.DGTB_Operator_Contains, Value = FilterOperator_DGTB.Contains });
            if (dataIsString)
                items_.Add(new ItemClass() { Mark = "|-", Text = LangResources.LocalizedStrings.DGTB_Operator_StartsWith, Value = FilterOperator_DGTB.StartsWith });
            if (dataIsString)
                items_.Add(new ItemClass() { Mark = "-|", Text = LangResources.LocalizedStrings.DGTB_Operator_EndsWith, Value = FilterOperator_DGTB.EndsWith });
            items_.Add(new ItemClass() { Mark = "=", Text = LangResources.LocalizedStrings.DGTB_Operator_IsEqualTo, Value = FilterOperator_DGTB.IsEqualTo });
            items_.Add(new ItemClass() { Mark = "<=", Text = LangResources.LocalizedStrings.DGTB_Operator_IsLessThanOrEqualTo, Value = FilterOperator_DGTB.IsLessThanOrEqualTo });
            items_.Add(new ItemClass() { Mark = ">=", Text = LangResources.LocalizedStrings.DGTB_Operator_IsGreaterThanOrEqualTo, Value = FilterOperator_DGTB.IsGreaterThanOrEqualTo });
            comOperator.ItemsSource = items_;
            // Because this resets to the first entry, changing the column always resets the
            // operator choice.
            comOperator.SelectedIndex = 0;

        }

    }
}
