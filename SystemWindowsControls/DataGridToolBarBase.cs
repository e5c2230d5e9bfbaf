/*
 * Drives a DataGrid from a templated toolbar. OnApplyTemplate finds the buttons and message text
 * blocks in the control template and wires their clicks to overridable On... methods. Those
 * methods raise public events and, unless a handler sets Handled, perform a default action such as
 * removing the selected rows or opening an add/edit form. Setting the DataGrid property subscribes
 * to the grid's key, edit and column events and binds its ItemsSource, so the list of filterable
 * text columns is rebuilt when the data changes. A popup collects filter conditions into the
 * Filter list, which derived classes apply through ApplyFiltr. SetInbuiltButtons maps the busy,
 * pending-changes and idle states onto button enablement and grid locking, but only after the
 * template has loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.DataGridToolBarControl;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{ // begin namespace

    /// <summary>
    /// Base class for creating DataGrid`s toolbars
    /// </summary>
    [TemplatePart(Name = DATAGRIDTOOL_elementFilterMessage, Type = typeof(TextBlock))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuRejectChanges, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuCancel, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuEdit, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuRemove, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuFilter, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuClearFilter, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuAddNew, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuRefresh, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementBuSave, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DATAGRIDTOOL_elementStateMessage, Type = typeof(TextBlock))]
    public abstract class DataGridToolBarBase : ContentControl
    {
        #region AutomationIDs
        /// <summary>
        /// UI Automation identifiers. OnApplyTemplate assigns them to the matching buttons, so
        /// automated UI tests can locate each button by a fixed id whatever the template names its
        /// parts.
        /// </summary>
        private const string DATAGRIDTOOL_BuAddRowTextBoxAutomationId = "AddNew";
        private const string DATAGRIDTOOL_BuEditTextBoxAutomationId = "Edit";
        private const string DATAGRIDTOOL_BuDeleteRowTextBoxAutomationId = "Remove";
        private const string DATAGRIDTOOL_BuFilterTextBoxAutomationId = "Filter";
        private const string DATAGRIDTOOL_BuClearFilterTextBoxAutomationId = "ClearFilter";
        private const string DATAGRIDTOOL_BuRefreshTextBoxAutomationId = "Refresh";
        private const string DATAGRIDTOOL_BuSaveTextBoxAutomationId = "Save";
        private const string DATAGRIDTOOL_BuCancelTextBoxAutomationId = "Cancel";
        private const string DATAGRIDTOOL_BuRejectChangesTextBoxAutomationId = "RejectChanges"; 
        #endregion

        #region Constants (elements Template)
        /// <summary>
        /// Template part names. Each must match the x:Name of an element in the control template,
        /// or GetTemplateChild returns null for that part. The TemplatePart attributes on the class
        /// declare the same names and expected types.
        /// </summary>
        private const string DATAGRIDTOOL_elementBuEdit = "EditButton";
        private const string DATAGRIDTOOL_elementBuAddNew = "AddNewButton";
        private const string DATAGRIDTOOL_elementBuRemove = "RemoveButton";
        private const string DATAGRIDTOOL_elementBuFilter = "FilterButton";
        private const string DATAGRIDTOOL_elementBuClearFilter = "ClearFilterButton";
        private const string DATAGRIDTOOL_elementBuRefresh = "RefreshButton";
        private const string DATAGRIDTOOL_elementBuSave = "SaveButton";
        private const string DATAGRIDTOOL_elementBuCancel = "CancelButton";
        private const string DATAGRIDTOOL_elementBuRejectChanges = "RejectChangesButton";

        /// <summary>
        /// These two text blocks show the active filter description and the load, submit or error
        /// state. SetMessageCancelled, SetMessageError, IsBusyCnt and OnIsBusyChanged write
        /// StateMessage.Text. OnClearFilter clears FilterMessage.Inlines.
        /// </summary>
        private const string DATAGRIDTOOL_elementFilterMessage = "FilterMessage";
        private const string DATAGRIDTOOL_elementStateMessage = "StateMessage";
        #endregion


        // Всплывающее окно параметров фильтра
        private Popup _filterParametrPopup;

        // Шаблон элемента загружен
        private bool _contentLoaded;

        // Сообщение об ошибке или отмене операции
        private string _errorMessage;

        // Исходное значение IsReadOnly таблицы на время блокировки
        private bool? _dataGridIsReadOnly = null;


        /// <summary>
        /// The template is not applied yet when this runs, so every button property is still null.
        /// The Button...Visible setters called here only store their values, and OnApplyTemplate
        /// later applies them to the real buttons.
        /// </summary>
        public DataGridToolBarBase()
        {
            _contentLoaded = false;

            // Makes the framework look up the default style, and so the default template, under
            // the base type. Every derived toolbar therefore shares one template unless it changes
            // this key.
            this.DefaultStyleKey = typeof(DataGridToolBarBase);
            this.ColumnsForFiltering = new List<DataGridToolBarFilterItem>();
            this.ColumnsForFilteringInternal = new List<DataGridToolBarFilterItemInternal>();
            this.Filter = new List<DataGridToolBarFilterItemDef>();
            AutoGenerateFilter = true;
            UseQuestionMessage = true;
            AutoSubmit = true;

            ButtonAddNewVisible = true;
            ButtonRemoveVisible = true;
            ButtonEditVisible = true;
            ButtonRefreshVisible = true;

            // buAll is 255, so this ORs every bit into _flags. After construction CheckFlag
            // returns true for each single flag, and add, remove, edit, refresh and filter start
            // enabled whenever the toolbar is not busy.
            SetFlag(InnerFlags.buAll, true);
        }

        #region Properties

        /// <summary>
        /// Свойство для отслеживания значения IDataChange.DataHasChanges
        /// </summary>
        public abstract bool DataHasChanges { get; }


        public ButtonBase ButtonAddNew { get; protected set; }

        public ButtonBase ButtonEdit { get; protected set; }

        public ButtonBase ButtonRemove { get; protected set; }

        public ButtonBase ButtonFilter { get; protected set; }

        public ButtonBase ButtonClearFilter { get; protected set; }

        public ButtonBase ButtonRefresh { get; protected set; }

        /// <summary>
        /// Кнопка сохранеия обновленяемой через транзакцию сущности (обычно бизнес-объекта)
        /// </summary>
        public ButtonBase ButtonSave { get; protected set; }

        /// <summary>
        /// Кнопка для отмены загрузки или передачи изменений
        /// </summary>
        public ButtonBase ButtonCancel { get; protected set; }

        public TextBlock FilterMessage { get; protected set; }


        public TextBlock StateMessage { get; protected set; }

        public ButtonBase ButtonRejectChanges { get; protected set; }
        #endregion //Properties

        #region Состояния панели инструментов
        /// <summary>
        /// Управляет набором кнопок панели инструментов
        /// </summary>
        /// <value>
        /// 0 - Busy
        /// 1 - Changend
        /// 2 - Other defauls
        /// </value>
        int _inbuiltButtonsState = -1;

        /// <summary>
        /// Если больше 0, то панель инструментов будет визуально заблокирована на ctrl и нельзя будет сохранить изменения,
        /// это изменит базовое свойство таблицы - доступность только для чтения на истину, на время блокировки
        /// </summary>
        int _isBusyCnt = 0;

        /// <summary>
        /// A busy counter for derived classes. Raising it above zero locks the grid just as the
        /// IsBusy dependency property does, and the IsBusy getter reports true while either is in
        /// effect.
        /// </summary>
        protected int IsBusyCnt
        {
            get { return this._isBusyCnt; }
            set
            {
                // Returning on an equal value avoids rewriting the state text and recomputing the
                // buttons when nothing changed.
                if (this._isBusyCnt == value)
                    return;
                this._isBusyCnt = value;
                // установим сообщение
                if (this._contentLoaded)
                    StateMessage.Text = GetMessageState();
                SetInbuiltButtons();
            }
        }

        /// <summary>
        /// Цвет текста для подсветки Operator сообщений для фильтра (фильтр по умолчанию)
        /// </summary>
        public Brush MessageOperatorBrush
        {
            // Created on first read. Assigning null makes the next read create a new red brush, so
            // the getter never returns null.
            get
            {
                if (this._messageOperatorBrush == null)
                {
                    this._messageOperatorBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
                return this._messageOperatorBrush;
            }
            set { this._messageOperatorBrush = value; }
        }
        private Brush _messageOperatorBrush;

        /// <summary>
        /// Цвет текста для подсветки значений в сообщениях для фильтра (фильтр по умолчанию)
        /// </summary>
        public Brush MessageValueBrush
        {
            // Same lazy pattern as MessageOperatorBrush, with blue as the fallback brush.
            get
            {
                if (this._messageValueBrush == null)
                {
                    this._messageValueBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue);
                }
                return this._messageValueBrush;
            }
            set { this._messageValueBrush = value; }
        }
        private Brush _messageValueBrush;
        #endregion

        #region Visible`s for controls
        /// <summary>
        /// Each Button...Visible setter stores its value and, only once the template has supplied
        /// the button, switches it between Visible and Collapsed. When it is set before the
        /// template loads, OnApplyTemplate applies the stored value instead.
        /// </summary>
        public bool ButtonEditVisible
        {
            get { return this._buttonEditVisible; }
            set
            {
                this._buttonEditVisible = value;
                if (this.ButtonEdit != null)
                {
                    if (value)
                        this.ButtonEdit.Visibility = System.Windows.Visibility.Visible;
                    else
                        this.ButtonEdit.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        private bool _buttonEditVisible = false;

        public bool ButtonAddNewVisible
        {
            get { return this._buttonAddNewVisible; }
            set
            {
                this._buttonAddNewVisible = value;
                if (this.ButtonAddNew != null)
                {
                    if (value)
                        this.ButtonAddNew.Visibility = System.Windows.Visibility.Visible;
                    else
                        this.ButtonAddNew.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        private bool _buttonAddNewVisible = false;

        public bool ButtonRemoveVisible
        {
            get { return this._buttonRemoveVisible; }
            set
            {
                this._buttonRemoveVisible = value;
                if (this.ButtonRemove != null)
                {
                    if (value)
                        this.ButtonRemove.Visibility = System.Windows.Visibility.Visible;
                    else
                        this.ButtonRemove.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        private bool _buttonRemoveVisible = false;

        public bool ButtonFilterVisible
        {
            get { return this._buttonFilterVisible; }
            set
            {
                this._buttonFilterVisible = value;
                // One flag governs both the filter and the clear-filter button. OnApplyTemplate
                // likewise gives ClearFilterButton the visibility of ButtonFilterVisible.
                if (this.ButtonFilter != null)
                {
                    if (value)
                    {
                        this.ButtonFilter.Visibility = System.Windows.Visibility.Visible;
                        this.ButtonClearFilter.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.ButtonFilter.Visibility = System.Windows.Visibility.Collapsed;
                        this.ButtonClearFilter.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }
        private bool _buttonFilterVisible = true;

        public bool ButtonRefreshVisible
        {
            get { return this._buttonRefreshVisible; }
            set
            {
                this._buttonRefreshVisible = value;
                if (this.ButtonRefresh != null)
                {
                    if (value)
                        this.ButtonRefresh.Visibility = System.Windows.Visibility.Visible;
                    else
                        this.ButtonRefresh.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        private bool _buttonRefreshVisible = true;
        #endregion

        #region Exposed Fields (Autogenerate Filter)
        /// <summary>
        /// Запрашивать подтверждение перед удалением записей
        /// </summary>
        public bool UseQuestionMessage { get; set; }

        /// <summary>
        /// Автоматически генерировать колонки для фильтрации (используется тольк текстовые колонкит и только BoundColumn)
        /// </summary>
        public bool AutoGenerateFilter { get; set; }

        // Описания столбцов, используемых для фильтрации
        public List<DataGridToolBarFilterItem> ColumnsForFiltering { get; private set; }
        #endregion

        #region Exposed non-Field 
        // Описания столбцов, используемых для фильтрации
        List<DataGridToolBarFilterItemInternal> ColumnsForFilteringInternal { get; set; }

        /// <summary>
        /// Current filter conditions. The filter popup adds to or replaces this list, OnClearFilter
        /// empties it, and ApplyFiltr in a derived class turns it into actual filtering.
        /// </summary>
        protected List<DataGridToolBarFilterItemDef> Filter { get; set; }

        /// <summary>
        /// The add/edit form supplied by the CreateDataForm handler. CreatePopupDataForm creates it
        /// on first use and keeps it for later openings.
        /// </summary>
        protected ChildWindow DataFormWindow { get; private set; }
        #endregion

        #region DPs
        /// <summary>
        /// Таблица, к которой привязана панель инструментов
        /// </summary>
        public DataGrid DataGrid
        {
            get { return GetValue(DataGridProperty) as DataGrid; }
            set { SetValue(DataGridProperty, value); }
        }
        /// <summary>
        /// Changing the grid triggers OnDataGridChanged, which detaches from the old grid before
        /// attaching to the new one. Handlers therefore stay subscribed to at most the current
        /// grid.
        /// </summary>
        public static readonly DependencyProperty DataGridProperty =
            DependencyProperty.Register(
                "DataGrid",
                typeof(DataGrid),
                typeof(DataGridToolBarBase),
                new PropertyMetadata(null, OnDataGridChanged));
        private static void OnDataGridChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
                ((DataGridToolBarBase)d).DetachDataGrid((DataGrid)e.OldValue);
            if (e.NewValue != null)
                ((DataGridToolBarBase)d).AttachDataGrid((DataGrid)e.NewValue);
        }

        /// <summary>
        /// Not exposed as a CLR property. AttachDataGrid binds it to the grid's own ItemsSource, so
        /// that new data from the grid reaches OnItemsSourceChanged.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(
                "ItemsSource",
                typeof(object),
                typeof(DataGridToolBarBase),
                new PropertyMetadata(null, OnItemsSourceChanged));
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bar = (DataGridToolBarBase)d;
            // Rebuilds the filterable column list whenever the grid's ItemsSource changes, through
            // the binding made in AttachDataGrid. Setting DataGrid to null clears the binding, and
            // then there is no grid to read.
            if (bar.DataGrid != null)
                bar.InitInbuiltControls(bar.DataGrid);
        }

        public bool IsBusy
        {
            // True when the IsBusy dependency property is set or the busy counter is positive. The
            // CLR property has no setter, so the dependency value can only change through
            // SetValue, a style or a binding.
            get { return ((bool)GetValue(IsBusyProperty) || _isBusyCnt > 0); }
        }
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register(
                "IsBusy",
                typeof(bool),
                typeof(DataGridToolBarBase),
                new PropertyMetadata(false, OnIsBusyChanged));
        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Buttons are recomputed first, then the state text is refreshed. Both steps skip the
            // template parts until OnApplyTemplate has run.
            DataGridToolBarBase bar = (DataGridToolBarBase)d;
            bar.SetInbuiltButtons();
            if (bar._contentLoaded)
            {
                bar.StateMessage.Text = bar.GetMessageState();
            }
        }

        /// <summary>
        /// Свойство можно загружать данные
        /// </summary>
        public bool CanLoad
        {
            get { return (bool)GetValue(CanLoadProperty); }
        }
        /// <summary>
        /// Defaults to true. Only its change callback is registered here, and that callback
        /// recomputes the toolbar buttons.
        /// </summary>
        public static readonly DependencyProperty CanLoadProperty =
            DependencyProperty.Register(
                "CanLoad",
                typeof(bool),
                typeof(DataGridToolBarBase),
                new PropertyMetadata(true, OnCanLoadChanged));
        private static void OnCanLoadChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridToolBarBase bar = (DataGridToolBarBase)d;
            bar.SetInbuiltButtons();
        }

        /// <summary>
        /// When true, OnRemove, RowEditEnded and the form's DataChanged event each call
        /// OnSubmitChanges right away. A change to this value also recomputes the buttons.
        /// </summary>
        public bool AutoSubmit
        {
            get { return (bool)GetValue(AutoSubmitProperty); }
            set { SetValue(AutoSubmitProperty, value); }
        }
        public static readonly DependencyProperty AutoSubmitProperty =
            DependencyProperty.Register(
                "AutoSubmit",
                typeof(bool),
                typeof(DataGridToolBarBase),
                new PropertyMetadata(true, OnAutoSubmitChanged));
        /// <summary>
        /// Свойство для автоматической отправки на сервер изменений после:
        /// - изменений колонки редактируемых в таблице
        /// - закрытия формы добавления или редактирования
        /// - удаления записи
        /// </summary>
        private static void OnAutoSubmitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridToolBarBase bar = (DataGridToolBarBase)d;
            bar.SetInbuiltButtons();
        }
        #endregion

        #region Events
        /// <summary>
        /// Сохранение изменений выполнено или нет неизвестно
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_SubmitChanges;

        /// <summary>
        /// Отмена изменений или вообще всех данных в загружаемой коллекции
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_RejectChanges;

        /// <summary>
        /// Нажатие на кнопку обновить данные
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_Refresh;

        /// <summary>
        /// Нажатие на кнопку добавить новый элемент в таблицу
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_AddNew;

        /// <summary>
        /// Нажатие на кнопку редакировать элемент в таблице
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_Edit;

        /// <summary>
        /// Нажатие на кнопку удалить элемент в таблице
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_Remove;

        /// <summary>
        /// Нажатие на кнопку задания фильтра для текущей колнки
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_Filter;

        /// <summary>
        /// Нажатие на кнопку кнопку очистка фильтра
        /// </summary>
        public event EventHandler<HandledEventArgs> Click_ClearFilter;

        /// <summary>
        /// Создание формы отображения для добавления или редактирования записи по первичному ключу
        /// </summary>
        public event EventHandler<DataFormEventArgs> CreateDataForm;
        #endregion
        /// <summary>
        /// Получить для отображения состояние выполения операции
        /// </summary>
        public string GetMessageState()
        {
            // Loading takes priority over submitting, and either one clears the stored error or
            // cancel text. Otherwise the last message from SetMessageError or SetMessageCancelled
            // is returned, or null if none has been set or one was already cleared. For example,
            // after SetMessageError("timeout") and then a load, the text shows the loading
            // message, and once loading ends the error does not return.
            string s = _errorMessage;
            if (this.IsLoading)
            {
                s = LangResources.LocalizedStrings.DGTB_msg_loading;
                _errorMessage = null;
            }
            else if (this.IsSubmitting)
            {
                s = LangResources.LocalizedStrings.DGTB_msg_submitting;
                _errorMessage = null;
            }
            return s;
        }

        #region other code
        /// <summary>
        /// Обработка события Click_Refresh
        /// </summary>
        public virtual void OnRefreshData(HandledEventArgs arg)
        {
            // The On... methods all follow one pattern: raise the matching event with a
            // HandledEventArgs that subscribers may mark as handled. Here no default action
            // follows, so refreshing happens only through a subscriber or an override.
            if (this.Click_Refresh != null)
                this.Click_Refresh(this, arg);
        }

        /// <summary>
        /// Обработка события Click_SubmitChanges: Нажатие на кнопку сохранения изменений в БД
        /// </summary>
        public virtual void OnSubmitChanges(HandledEventArgs arg)
        {
            if (this.Click_SubmitChanges != null)
                this.Click_SubmitChanges(this, arg);
        }

        /// <summary>
        /// Обработка события Click_RejectChanges: Нажатие на отркатить изменения или удалить все элементы
        /// </summary>
        public virtual void OnRejectChanges(HandledEventArgs arg)
        {
            if (this.Click_RejectChanges != null)
                this.Click_RejectChanges(this, arg);
        }

        /// <summary>
        /// Обработка события Click_Filter: Показать панель параметров для фильтрации, при необходимости добавить или заменить фильтр и применить
        /// </summary>
        public virtual void OnFilter(HandledEventArgs arg)
        {
            if (this.Click_Filter != null)
                this.Click_Filter(this, arg);
        }

        /// <summary>
        /// Обработка события Click_ClearFilter: Очистить фильтр, если событие не переопределено, то происходит очистка локально фильтра
        /// </summary>
        public virtual void OnClearFilter(HandledEventArgs arg)
        {
            // A subscriber that sets Handled takes over clearing completely. Otherwise the local
            // Filter list is emptied, ApplyFiltr re-applies the now-empty list, and the filter
            // description text is removed.
            if (this.Click_ClearFilter != null)
                this.Click_ClearFilter(this, arg);

            if (!arg.Handled)
            {
                Filter.Clear();
                this.ApplyFiltr();
                FilterMessage.Inlines.Clear();
            }
        }

        /// <summary>
        /// An empty hook for derived classes. The Cancel button, which SetInbuiltButtons shows only
        /// in the busy state, calls it to stop a running load or submit.
        /// </summary>
        public virtual void OnCancelLoadOrSubmitChanges()
        {
        }

        /// <summary>
        /// Нажатие на кнопку удалить элемент: в архив или без возможности восстановления
        /// </summary>
        public virtual void OnRemove(HandledEventArgs arg)
        {
            // Removing is ignored while busy. Then subscribers get the first chance to act, and
            // the default removal runs only when none set Handled and a grid is attached.
            if (this.IsBusy)
                return;

            if (this.Click_Remove != null)
                this.Click_Remove(this, arg);

            if (arg.Handled || this.DataGrid == null)
                return;

            if (this.DataGrid.SelectedItem != null)
            {
                System.ComponentModel.IEditableCollectionView editableView = null;
                System.Collections.IList list = null;
                // Picks what to remove from. An IEditableCollectionView is preferred. Next comes
                // the underlying IList of a plain ICollectionView, so removing from the source
                // updates the view. Last is ItemsSource as a plain IList. A source that is none of
                // these, or an editable view that reports CanRemove false, ends the method
                // silently.
                if (this.DataGrid.ItemsSource is System.ComponentModel.IEditableCollectionView)
                    editableView = this.DataGrid.ItemsSource as System.ComponentModel.IEditableCollectionView;
                else if (this.DataGrid.ItemsSource is System.ComponentModel.ICollectionView)
                    list = ((System.ComponentModel.ICollectionView)this.DataGrid.ItemsSource).SourceCollection as System.Collections.IList;
                else
                    list = this.DataGrid.ItemsSource as System.Collections.IList;

                if ((list == null && editableView == null) || (editableView != null && !editableView.CanRemove))
                    return;

                // OK is the default result, so when UseQuestionMessage is false the removal goes
                // ahead without asking.
                MessageBoxResult m = MessageBoxResult.OK;
                if (this.UseQuestionMessage)
                    m = MessageBox.Show(LangResources.LocalizedStrings.DGBT_qs_remove, "", MessageBoxButton.OKCancel);

                if (MessageBoxResult.OK == m)
                {
                    // Save selected items as array, since deleting items changes the SelectedItems collection
                    object[] items = new object[this.DataGrid.SelectedItems.Count];
                    // Copying into an array first means the loop below enumerates a fixed
                    // snapshot. For example, with three rows selected, all three are removed even
                    // though each removal shrinks SelectedItems.
                    int index = 0;
                    foreach (object item in this.DataGrid.SelectedItems)
                        items[index++] = item;

                    foreach (object item in items)
                    {
                        if (editableView != null)
                            editableView.Remove(item);
                        else
                            list.Remove(item);
                    }

                    // Removal goes through the view or the list, not the grid, so with AutoSubmit
                    // the change is sent right after the rows are gone.
                    if (AutoSubmit)
                    {
                        this.OnSubmitChanges(new HandledEventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Добавить новую запись в грид, отображается окно поверх всего
        /// </summary>
        /// <param name="arg"></param>
        public virtual void OnAddNewItem(HandledEventArgs arg)
        {
            // Same gating as OnRemove: not while busy, then the event, then the default only when
            // unhandled and a grid exists.
            if (this.IsBusy)
                return;

            if (this.Click_AddNew != null)
                this.Click_AddNew(this, arg);

            if (arg.Handled || this.DataGrid == null)
                return;

            // CreatePopupDataForm throws if no CreateDataForm handler is attached or the handler
            // returns an unusable form. The form is shown before AddNewItem is called on it.
            CreatePopupDataForm();

            DataFormWindow.Show();
            ((IDataGridToolBar_DataFormWindow)DataFormWindow).AddNewItem();
        }

        /// <summary>
        /// Редактировать выделенную запись в гриде, отображается окно поверх всего
        /// </summary>
        /// <param name="arg"></param>
        public virtual void OnEditItem(HandledEventArgs arg)
        {
            if (this.IsBusy)
                return;

            if (this.Click_Edit != null)
                this.Click_Edit(this, arg);

            // Editing needs a selected row, so SelectedIndex -1 ends the method before any form is
            // created. The selected item is handed to the form after it is shown.
            if (arg.Handled || this.DataGrid == null || this.DataGrid.SelectedIndex == -1)
                return;

            CreatePopupDataForm();

            DataFormWindow.Show();
            ((IDataGridToolBar_DataFormWindow)DataFormWindow).EditItem(this.DataGrid.SelectedItem);
        }

        /// <summary>
        /// Закрытие формы редактирование и добавления
        /// </summary>
        void PopupDataForm_DataChanged(object sender, EventArgs e)
        {
            // Сохранить изменения
            if (this.AutoSubmit)
                this.OnSubmitChanges(new HandledEventArgs());

            // Raised by the add/edit form when its data changes. The form's CallBackDataChanged,
            // when set, is invoked after the submit request, with true.
            IDataGridToolBar_DataFormWindow w = this.DataFormWindow as IDataGridToolBar_DataFormWindow;
            if (w.CallBackDataChanged != null)
            {
                w.CallBackDataChanged(true);
            }
        }

        void PopupDataForm_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработка события OnApplyTemplate, загрузка template elements
        /// </summary>
        public override void OnApplyTemplate()
        {
            // For each button, the handler is first detached from the previous template's
            // instance, then the new part is looked up and wired. Reapplying the template
            // therefore does not leave old buttons firing or double-subscribe a reused one.
            base.OnApplyTemplate();

            // Кнопка редактировать
            if (ButtonEdit != null)
                ButtonEdit.Click -= new RoutedEventHandler(buEdit_Click);
            ButtonEdit = this.GetTemplateChild(DATAGRIDTOOL_elementBuEdit) as ButtonBase;
            if (ButtonEdit != null)
            {
                ButtonEdit.Click += new RoutedEventHandler(buEdit_Click);
                AutomationProperties.SetAutomationId(ButtonEdit, DATAGRIDTOOL_BuEditTextBoxAutomationId);
                // Applies the visibility stored by the Button...Visible setter, which could not
                // reach the button before it existed.
                if (ButtonEditVisible)
                    ButtonEdit.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonEdit.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Добавить 
            if (ButtonAddNew != null)
                ButtonAddNew.Click -= new RoutedEventHandler(buAddNew_Click);
            ButtonAddNew = this.GetTemplateChild(DATAGRIDTOOL_elementBuAddNew) as ButtonBase;
            if (ButtonAddNew != null)
            {
                ButtonAddNew.Click += new RoutedEventHandler(buAddNew_Click);
                AutomationProperties.SetAutomationId(ButtonAddNew, DATAGRIDTOOL_BuAddRowTextBoxAutomationId);
                if (ButtonAddNewVisible)
                    ButtonAddNew.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonAddNew.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Удалить
            if (ButtonRemove != null)
                ButtonRemove.Click -= new RoutedEventHandler(buRemove_Click);
            ButtonRemove = this.GetTemplateChild(DATAGRIDTOOL_elementBuRemove) as ButtonBase;
            if (ButtonRemove != null)
            {
                ButtonRemove.Click += new RoutedEventHandler(buRemove_Click);
                AutomationProperties.SetAutomationId(ButtonRemove, DATAGRIDTOOL_BuDeleteRowTextBoxAutomationId);
               if (ButtonRemoveVisible)
                    ButtonRemove.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonRemove.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Задать фильтр
            if (ButtonFilter != null)
                ButtonFilter.Click -= new RoutedEventHandler(buFilter_Click);
            ButtonFilter = this.GetTemplateChild(DATAGRIDTOOL_elementBuFilter) as ButtonBase;
            if (ButtonFilter != null)
            {
                ButtonFilter.Click += new RoutedEventHandler(buFilter_Click);
                AutomationProperties.SetAutomationId(ButtonFilter, DATAGRIDTOOL_BuFilterTextBoxAutomationId);
                if (ButtonFilterVisible)
                    ButtonFilter.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonFilter.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Очистить фильтр
            if (ButtonClearFilter != null)
                ButtonClearFilter.Click -= new RoutedEventHandler(buClearFilter_Click);
            ButtonClearFilter = this.GetTemplateChild(DATAGRIDTOOL_elementBuClearFilter) as ButtonBase;
            if (ButtonClearFilter != null)
            {
                ButtonClearFilter.Click += new RoutedEventHandler(buClearFilter_Click);
                AutomationProperties.SetAutomationId(ButtonClearFilter, DATAGRIDTOOL_BuClearFilterTextBoxAutomationId);
                if (ButtonFilterVisible)
                    ButtonClearFilter.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonClearFilter.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Обновить
            if (ButtonRefresh != null)
                ButtonRefresh.Click -= new RoutedEventHandler(buRefresh_Click);
            ButtonRefresh = this.GetTemplateChild(DATAGRIDTOOL_elementBuRefresh) as ButtonBase;
            if (ButtonRefresh != null)
            {
                ButtonRefresh.Click += new RoutedEventHandler(buRefresh_Click);
                AutomationProperties.SetAutomationId(ButtonRefresh, DATAGRIDTOOL_BuRefreshTextBoxAutomationId);
                if (ButtonRefreshVisible)
                    ButtonRefresh.Visibility = System.Windows.Visibility.Visible;
                else
                    ButtonRefresh.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Кнопка Принять 
            if (ButtonSave != null)
                ButtonSave.Click -= new RoutedEventHandler(buSave_Click);
            // Save, RejectChanges and Cancel get no visibility here. SetInbuiltButtons shows and
            // hides them according to the busy or changed state.
            ButtonSave = this.GetTemplateChild(DATAGRIDTOOL_elementBuSave) as ButtonBase;
            if (ButtonSave != null)
            {
                ButtonSave.Click += new RoutedEventHandler(buSave_Click);
                AutomationProperties.SetAutomationId(ButtonSave, DATAGRIDTOOL_BuSaveTextBoxAutomationId);

            }

            // Кнопка отчистить все данные
            if (ButtonRejectChanges != null)
                ButtonRejectChanges.Click -= new RoutedEventHandler(buRejectChanges_Click);
            ButtonRejectChanges = this.GetTemplateChild(DATAGRIDTOOL_elementBuRejectChanges) as ButtonBase;
            if (ButtonRejectChanges != null)
            {
                ButtonRejectChanges.Click += new RoutedEventHandler(buRejectChanges_Click);
                AutomationProperties.SetAutomationId(ButtonRejectChanges, DATAGRIDTOOL_BuRejectChangesTextBoxAutomationId);
            }

            // Кнопка Cancel 
            if (ButtonCancel != null)
                ButtonCancel.Click -= new RoutedEventHandler(buCancel_Click);
            ButtonCancel = this.GetTemplateChild(DATAGRIDTOOL_elementBuCancel) as ButtonBase;
            if (ButtonCancel != null)
            {
                ButtonCancel.Click += new RoutedEventHandler(buCancel_Click);
                AutomationProperties.SetAutomationId(ButtonCancel, DATAGRIDTOOL_BuCancelTextBoxAutomationId);
            }

            // These may be null if the template lacks them, since the as-cast yields null for a
            // missing part.
            FilterMessage = this.GetTemplateChild(DATAGRIDTOOL_elementFilterMessage) as TextBlock;
            StateMessage = this.GetTemplateChild(DATAGRIDTOOL_elementStateMessage) as TextBlock;

            // Set only after all parts are looked up. Until then SetInbuiltButtons, IsBusyCnt and
            // OnIsBusyChanged skip touching the parts. The button state is applied on the next
            // call to SetInbuiltButtons, for example when a grid is attached or IsBusy changes.
            _contentLoaded = true;

        }

        #endregion

        #region Inner Flags

        /// <summary>
        /// null - не устанавливать значение, true, false- устанавливать значения
        /// </summary>
        [Flags()]
        enum InnerFlags
        {
            /// <summary>
            /// Bit flags for enabling buttons. buAll is 255 and covers every defined bit plus
            /// unused higher ones. Values are combined with | and tested with CheckFlag.
            /// </summary>
            buAll = 255,
            buAddNewIsEnable = 1,
            buRemoveIsEnable = 2,
            buFilterIsEnable = 4,
            buSaveCancelIsVisible = 8,
            buRefreshIsEnable = 16,
            buEditIsEnable = 32
        }

        /// <summary>
        /// This starting value holds only filter and refresh, but the constructor's SetFlag(buAll,
        /// true) adds every bit before the toolbar is used.
        /// </summary>
        InnerFlags _flags = InnerFlags.buFilterIsEnable | InnerFlags.buRefreshIsEnable;

        /// <summary>
        /// Sets or clears all bits of the given mask at once. For example, clearing
        /// buRemoveIsEnable|buEditIsEnable (2|32) from 255 leaves 221.
        /// </summary>
        void SetFlag(InnerFlags flags, bool value)
        {
            if (value)
                this._flags |= flags;
            else
                this._flags &= ~flags;
        }

        /// <summary>
        /// Returns true if any bit of the mask is set, not all of them. For example, with _flags 1,
        /// CheckFlag(buAddNewIsEnable | buRemoveIsEnable) is true.
        /// </summary>
        bool CheckFlag(InnerFlags flags)
        {
            return ((this._flags & flags) != 0);
        }

        #endregion

        #region Click Events
        void buAddNew_Click(object sender, RoutedEventArgs e)
        {
            OnAddNewItem(new HandledEventArgs());
        }

        void buEdit_Click(object sender, RoutedEventArgs e)
        {
            OnEditItem(new HandledEventArgs());
        }

        void buRemove_Click(object sender, RoutedEventArgs e)
        {
            OnRemove(new HandledEventArgs());
        }

        void buFilter_Click(object sender, RoutedEventArgs e)
        {
            // Opens the filter popup with empty text and no preselected column, so the user picks
            // the column in the form. The Ctrl+F key path passes a column instead.
            ShowFilterParametrPopup("", null);
        }

        void buClearFilter_Click(object sender, RoutedEventArgs e)
        {
            OnClearFilter(new HandledEventArgs());
        }

        void buRefresh_Click(object sender, RoutedEventArgs e)
        {
            OnRefreshData(new HandledEventArgs());
        }

        void buSave_Click(object sender, RoutedEventArgs e)
        {
            OnSubmitChanges(new HandledEventArgs());
        }

        void buRejectChanges_Click(object sender, RoutedEventArgs e)
        {
            OnRejectChanges(new HandledEventArgs());
        }

        void buCancel_Click(object sender, RoutedEventArgs e)
        {
            OnCancelLoadOrSubmitChanges();
        }
        #endregion

        #region Error messages handling

        /// <summary>
        /// The message is stored as well as shown, so GetMessageState keeps returning it until the
        /// next load or submit replaces it. Both setters need the template loaded, because they
        /// write StateMessage directly.
        /// </summary>
        protected void SetMessageCancelled()
        {
            _errorMessage = LangResources.LocalizedStrings.DGTB_msg_canceled;
            StateMessage.Text = _errorMessage;
        }


        /// <summary>
        /// Prefixes the localized error word. For example, "timeout" becomes that word followed by
        /// ": timeout".
        /// </summary>
        protected void SetMessageError(string errorMessage_)
        {
            _errorMessage = LangResources.LocalizedStrings.DGTB_msg_error + ": " + errorMessage_;
            StateMessage.Text = _errorMessage;
        }
        #endregion

        #region Private members


        /// <summary>
        /// Запрос форму из события
        /// </summary>
        void CreatePopupDataForm()
        {
            // Throws unless the CreateDataForm event has a subscriber.
            if (CreateDataForm == null)
            {
                throw new Exception("Event DataGridToolBar.CreateDataForm is not defined");
            }

            // Создание формы по первичному ключу
            if (DataFormWindow == null)
            {
                // Runs only the first time. The handler must put a window into args.DataForm. It
                // is cast to ChildWindow, so a different type makes this cast throw, and it must
                // also implement IDataGridToolBar_DataFormWindow.
                var args = new DataFormEventArgs();
                // Вызов обработчика события
                CreateDataForm(this, args);
                if (args.DataForm == null)
                {
                    throw new Exception("Error in Event CreateDataForm");
                }
                DataFormWindow = (ChildWindow)args.DataForm;
                var dataForm = args.DataForm as IDataGridToolBar_DataFormWindow;
                if (dataForm == null)
                {
                    throw new Exception("DataForm must interface IDataForm_DGTB. Event DataGridToolBar.CreateDataForm");
                }
                // Subscribed once together with the single form creation, so reopening the same
                // form does not add duplicate handlers.
                dataForm.DataChanged += new EventHandler(PopupDataForm_DataChanged);
                dataForm.Closed += new EventHandler(PopupDataForm_Closed);
            }
            // The grid's collection is handed on at each opening, since ItemsSource or DataGrid
            // may have been replaced since the form was made.
            ((IDataGridToolBar_DataFormWindow)DataFormWindow).ItemsSource = this.DataGrid.ItemsSource;
        }

        #region private  members
        #region Attach & Detach

        void DetachDataGrid(DataGrid dg_)
        {
            // Сброс источника данных, а так же биндинга
            base.ClearValue(ItemsSourceProperty);

            // Each handler removed here mirrors one added in AttachDataGrid. The same method
            // groups must appear in both places, or the old grid keeps calling into this toolbar.
            dg_.KeyDown -= new KeyEventHandler(dg__KeyDown);
            dg_.PreparingCellForEdit -= new EventHandler<DataGridPreparingCellForEditEventArgs>(dg__PreparingCellForEdit);
            dg_.CellEditEnded -= new EventHandler<DataGridCellEditEndedEventArgs>(dg__CellEditEnded);
            dg_.RowEditEnded -= new EventHandler<DataGridRowEditEndedEventArgs>(dg__RowEditEnded);
            dg_.AutoGeneratingColumn -= new EventHandler<DataGridAutoGeneratingColumnEventArgs>(dg__AutoGeneratingColumn);
        }

        protected virtual void AttachDataGrid(DataGrid dg_)
        {
            // Key, edit and column events drive the keyboard shortcuts, the editing counter,
            // auto-submit on row commit and the filter column rebuild.
            dg_.KeyDown += new KeyEventHandler(dg__KeyDown);
            dg_.PreparingCellForEdit += new EventHandler<DataGridPreparingCellForEditEventArgs>(dg__PreparingCellForEdit);
            dg_.CellEditEnded += new EventHandler<DataGridCellEditEndedEventArgs>(dg__CellEditEnded);
            dg_.RowEditEnded += new EventHandler<DataGridRowEditEndedEventArgs>(dg__RowEditEnded);
            dg_.AutoGeneratingColumn += new EventHandler<DataGridAutoGeneratingColumnEventArgs>(dg__AutoGeneratingColumn);

            // Binds to the grid's ItemsSource with the grid as source, so any later data swap on
            // the grid runs OnItemsSourceChanged and the filter column list is rebuilt.
            System.Windows.Data.Binding bds = new System.Windows.Data.Binding("ItemsSource");
            bds.Source = dg_;
            base.SetBinding(DataGridToolBarBase.ItemsSourceProperty, bds);

            // Builds the column list now as well, for a grid whose columns already exist. The list
            // is cleared at the start of each build, so repeated calls do not duplicate entries.
            InitInbuiltControls(dg_);
        }
        #endregion

        void dg__AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            if (AutoGenerateFilter)
            {
                this.InitInbuiltControls(this.DataGrid);
            }
        }

        /// <summary>
        /// Reduces the toolbar to one of three states: 0 busy, 1 unsaved changes, 2 idle. It then
        /// sets the grid and the buttons for that state. Every button part and the grid are used
        /// directly.
        /// </summary>
        void SetInbuiltButtons()
        {
            // Before the template loads, the button references are still null, so nothing is done.
            if (!this._contentLoaded)
                return;
            int state;

            if (this.IsBusy || this.IsBusyCnt > 0)
                state = 0;
            else if (this.DataHasChanges)
                state = 1;
            else
                state = 2;

            // _inbuiltButtonsState starts at -1, so the first call always applies a state.
            // Afterwards, a call that yields the same state returns at once.
            if (this._inbuiltButtonsState == state)
                return;
            this._inbuiltButtonsState = state;

            // Busy state: the grid stops taking mouse input and becomes read-only, the Cancel
            // button appears, and every other button is disabled.
            if (state == 0)
            {
                this.DataGrid.IsHitTestVisible = false;

                // The grid's own IsReadOnly is saved only on entering the busy state and while
                // nothing is saved yet. Restoring later gives back the value the grid had before
                // the lock, not the forced true.
                if (!this._dataGridIsReadOnly.HasValue)
                    this._dataGridIsReadOnly = this.DataGrid.IsReadOnly;
                this.DataGrid.IsReadOnly = true;

                this.ButtonCancel.Visibility = Visibility.Visible;

                this.ButtonRemove.IsEnabled = false;
                this.ButtonAddNew.IsEnabled = false;
                this.ButtonEdit.IsEnabled = false;
                this.ButtonRefresh.IsEnabled = false;
                this.ButtonFilter.IsEnabled = false;
                this.ButtonClearFilter.IsEnabled = false;
                this.ButtonSave.IsEnabled = false;
                this.ButtonRejectChanges.IsEnabled = false;

            }
            else
            {
                this.DataGrid.IsHitTestVisible = true;

                // Leaving the busy state restores the saved IsReadOnly and clears the saved value,
                // so the next busy state saves a fresh one.
                if (this._dataGridIsReadOnly.HasValue)
                {
                    this.DataGrid.IsReadOnly = this._dataGridIsReadOnly.Value;
                    this._dataGridIsReadOnly = null;
                }

                this.ButtonCancel.Visibility = Visibility.Collapsed;

                // Add, remove and edit follow their flags in both non-busy states. Since the
                // constructor sets every flag, they are enabled here.
                this.ButtonRemove.IsEnabled = this.CheckFlag(InnerFlags.buRemoveIsEnable);
                this.ButtonAddNew.IsEnabled = this.CheckFlag(InnerFlags.buAddNewIsEnable);
                this.ButtonEdit.IsEnabled = this.CheckFlag(InnerFlags.buEditIsEnable);

                // Changed state: Save and RejectChanges are shown and enabled, while refresh and
                // both filter buttons are disabled. Saving or rejecting is then the only way out
                // of this state from the toolbar.
                if (state == 1)
                {
                    this.ButtonSave.IsEnabled = true;
                    this.ButtonSave.Visibility = Visibility.Visible;
                    this.ButtonRejectChanges.IsEnabled = true;
                    this.ButtonRejectChanges.Visibility = Visibility.Visible;

                    this.ButtonRefresh.IsEnabled = false;

                    this.ButtonFilter.IsEnabled = false;
                    this.ButtonClearFilter.IsEnabled = false;
                }
                else
                {
                    // Idle state hides Save and RejectChanges and enables refresh and filtering
                    // according to their flags. Clear-filter uses the filter flag.
                    this.ButtonSave.Visibility = Visibility.Collapsed;
                    this.ButtonRejectChanges.Visibility = Visibility.Collapsed;

                    this.ButtonRefresh.IsEnabled = this.CheckFlag(InnerFlags.buRefreshIsEnable);

                    this.ButtonFilter.IsEnabled = this.CheckFlag(InnerFlags.buFilterIsEnable);
                    this.ButtonClearFilter.IsEnabled = this.CheckFlag(InnerFlags.buFilterIsEnable);
                }
            }
        }

        /// <summary>
        /// Recomputes the buttons first, then rebuilds ColumnsForFilteringInternal from the grid's
        /// text columns.
        /// </summary>
        void InitInbuiltControls(DataGrid dg_)
        {
            SetInbuiltButtons();

            // Once any column is listed explicitly, automatic generation is switched off for good.
            // Only the listed columns are used from then on.
            if (this.ColumnsForFiltering.Count > 0)
                this.AutoGenerateFilter = false;

            // коллекция колонок для фильтрации
            this.ColumnsForFilteringInternal.Clear();
            // Only DataGridTextColumn counts, matched by its binding path. For example, columns
            // Name and Price (text) plus a checkbox column, with Price listed as "Cost", yield one
            // entry: Price titled "Cost". With nothing listed and generation on, they yield Name
            // and Price titled by their headers.
            foreach (DataGridColumn column in dg_.Columns)
            {
                if (column is DataGridTextColumn)
                {
                    //  ТОЛЬКО TEXT COLUMN
                    var c = (DataGridTextColumn)column;
                    var filterItem = this.ColumnsForFiltering.FirstOrDefault(p => p.ColumnName == c.Binding.Path.Path);

                    if (this.AutoGenerateFilter || filterItem != null)
                    {
                        var f = new DataGridToolBarFilterItemInternal();
                        f.ColumnName = c.Binding.Path.Path;
                        // An explicit non-empty title wins. Otherwise the header is used if it is
                        // a string, and any other header leaves Title unset.
                        if (filterItem != null && !string.IsNullOrEmpty(filterItem.Title))
                            f.Title = filterItem.Title;
                        else if (c.Header is String)
                            f.Title = c.Header.ToString();
                        this.ColumnsForFilteringInternal.Add(f);
                    }
                }
            }
        }

        void ShowFilterParametrPopup(string text_, DataGridToolBarFilterItemInternal fi_)
        {
            // Without any filterable column there is nothing to offer, so the popup is not shown.
            if (ColumnsForFilteringInternal.Count == 0)
            {
                return;
            }

            // Проверяем, были ли загрузки данные в таблицу
            if (ColumnsForFilteringInternal[0].DataType == null && this.DataGrid != null && this.DataGrid.ItemsSource != null)
            {
                // Data types are found once, from the first item only, and only while the first
                // column's DataType is still null. With an empty source the loop body never runs,
                // types stay null, and the check is repeated on the next opening.
                foreach (var d in this.DataGrid.ItemsSource)
                {
                    var t = d.GetType();

                    foreach (var f in ColumnsForFilteringInternal)
                    {
                        // The column name is used as a property name on the item type. A binding
                        // path that is not a plain property of that type yields no property and
                        // leaves DataType null.
                        var p = t.GetProperty(f.ColumnName);
                        f.DataType = p != null ? p.PropertyType : null;
                    }
                    // Leaves after the first item. The types of the first item stand for every
                    // row.
                    break;
                }
            }

            // Создание окон Popup и его форм
            if (this._filterParametrPopup == null)
            {
                // The popup and its FilterParameterUC form are created once and reused. The Closed
                // handler is attached only here, so it is never subscribed twice.
                this._filterParametrPopup = new Popup();
                var p = new FilterParameterUC();

                p.Language = this.Language;
                _filterParametrPopup.Child = p;
                _filterParametrPopup.Closed += new EventHandler(_filterParametrPopup_Closed);
            }
            // Отображение Popup
            GeneralTransform gt = this.DataGrid.TransformToVisual(null);
            // Converts the grid's top-left corner into root coordinates, because the popup offsets
            // are measured from there.
            Point gridOrigin = gt.Transform(new Point(0, 0));

            // по высоте средина DataGrid
            double vertOffset = (this.DataGrid.ActualHeight - 100) / 2;
            // Centers a popup about 100 units tall over the grid and clamps it to the grid top.
            // For example, a grid 400 high gives (400 - 100) / 2 = 150 below the grid's top, and a
            // grid 60 high gives 0.
            if (vertOffset < 0)
                vertOffset = 0;

            this._filterParametrPopup.VerticalOffset = vertOffset + gridOrigin.Y;

            // по ширине = смещение от текущей колонки
            double horizOffset = 0;
            // Sums the widths of the visible columns left of the current one. For example, widths
            // 80, 120 (hidden) and 60, with the third current, give 80. If CurrentColumn is null,
            // the loop adds every visible column and puts the popup past the last one.
            foreach (var c in this.DataGrid.Columns)
            {
                if (c == this.DataGrid.CurrentColumn)
                    break;
                if (c.Visibility == System.Windows.Visibility.Visible)
                    horizOffset += c.ActualWidth;
            }

            this._filterParametrPopup.HorizontalOffset = horizOffset + gridOrigin.X;

            // The form is initialized after the popup opens, with the column list, the optional
            // preselected column and the starting text.
            this._filterParametrPopup.IsOpen = true;

            var filterForm = (FilterParameterUC)this._filterParametrPopup.Child;
            filterForm.InitForm(this.ColumnsForFilteringInternal, fi_, text_);
        }
        #endregion

        #region Filter parametr  

        void _filterParametrPopup_Closed(object sender, EventArgs e)
        {
            // Если на форме мыши тркнуть кнопку обновить, то следущий метод не отработает
            this.DataGrid.Focus();

            // Nothing happens unless the form reports DialogResult true. Closing it any other way
            // leaves Filter unchanged.
            FilterParameterUC p = (FilterParameterUC)this._filterParametrPopup.Child;
            if (p.DialogResult)
            {
                // Without AddFilterDefToFilter, the new condition replaces all existing ones. With
                // it, the condition is added to them.
                if (!p.AddFilterDefToFilter)
                    Filter.Clear();

                // Разделить на несколько фильтров
                string[] values;

                // Contains is split on single spaces, one condition per word, and empty pieces are
                // skipped below. For example, "red  apple" gives "red", "" and "apple", so two
                // conditions are added. Other operators use the whole trimmed text as one value.
                if (p.Operator == FilterOperator_DGTB.Contains)
                    values = p.txtValue.Text.Split(' ');
                else
                    values = new string[]{p.txtValue.Text.Trim()};

                foreach (string value in values)
                {
                    // A condition is added only when an operator is selected and its value is not
                    // empty.
                    if (p.comOperator.SelectedItem != null && !string.IsNullOrEmpty(value))
                    {
                        this.Filter.Add(new DataGridToolBarFilterItemDef
                        {
                            ColumnName = p.ColumnName,
                            DataType = p.DataType,
                            Title = p.Title,
                            Value = value,
                            Operator = p.Operator,
                            Mark = p.Mark
                        });
                    }
                }
                // Runs after every accepted dialog, even when no condition was added. A replace
                // with empty input therefore applies an empty filter.
                this.ApplyFiltr();
            }
        }

        /// <summary>
        /// Counts cells currently in edit mode. PreparingCellForEdit raises it and CellEditEnded
        /// lowers it. While it is above zero, dg__KeyDown ignores keys, so Delete or Ctrl+E typed
        /// into a cell editor does not act on rows.
        /// </summary>
        int _isCellEditing = 0;
        void dg__CellEditEnded(object sender, DataGridCellEditEndedEventArgs e)
        {
            this._isCellEditing--;
        }

        void dg__PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            this._isCellEditing++;
        }

        DataGridTextColumn _lastFilteredColumn = null;
        void dg__KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only with a grid, data loaded and no cell in edit mode.
            if (this.DataGrid == null || this.DataGrid.ItemsSource == null || this._isCellEditing > 0)
                return;

            // Each shortcut marks the key as handled, so the later checks skip it and the grid
            // does not also process it. The Control test is a bit test, so Ctrl+Shift+E or
            // Ctrl+Shift+F also match.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                this.OnRemove(new HandledEventArgs());
            }

            // Редактирование - CTRL+E
            if (!e.Handled && e.Key == Key.E && (Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                e.Handled = true;
                OnEditItem(new HandledEventArgs());
            }
            string s;
            // Фильтр "По умолчанию": Для фильтра по первым символам горячаяя клавиша (CTRL+ латинская F) 
            if (!e.Handled && e.Key == Key.F && (Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                // Ctrl+F uses the current column if there is one, else the column last filtered
                // from the keyboard. It opens the popup only if that column is a text column found
                // in the filter list.
                s = string.Empty;
                DataGridTextColumn c;
                if (this.DataGrid.CurrentColumn != null)
                    c = this.DataGrid.CurrentColumn as DataGridTextColumn;
                else
                    c = _lastFilteredColumn;

                if (c != null)
                {
                    DataGridToolBarFilterItemInternal fil = ColumnsForFilteringInternal.FirstOrDefault(p => p.ColumnName == c.Binding.Path.Path);
                    if (fil != null)
                    {
                        //запоминаем последнюю колонку;
                        _lastFilteredColumn = c;

                        if (!string.IsNullOrEmpty(s) && (Keyboard.Modifiers & ModifierKeys.Shift) == 0)
                            s = s[0].ToString().ToLower();

                        this.ShowFilterParametrPopup(s, fil);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// With AutoSubmit, every end of a row edit requests a submit. The event arguments are not
        /// read.
        /// </summary>
        void dg__RowEditEnded(object sender, DataGridRowEditEndedEventArgs e)
        {
            if (this.AutoSubmit)
                this.OnSubmitChanges(new HandledEventArgs());
        }
        #endregion
        #endregion


        /// <summary>
        /// Applies the Filter list to the data. It is called after the filter popup is accepted and
        /// after an unhandled clear-filter.
        /// </summary>
        public abstract void ApplyFiltr();

        /// <summary>
        /// Polled by GetMessageState to choose the loading or submitting message over a stored
        /// error. Loading is checked first.
        /// </summary>
        public abstract bool IsLoading { get; }
        public abstract bool IsSubmitting { get; }
    }
} // namespace
