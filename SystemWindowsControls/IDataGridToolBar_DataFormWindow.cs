using System;
using System.ComponentModel;

namespace System.Windows.Controls
{
    /// <summary>
    /// Interface for the DataForm.
    /// </summary>
    public interface IDataGridToolBar_DataFormWindow
    {
        /// <summary>
        /// DataContext
        /// </summary>
        object ItemsSource { get; set; }

        /// <summary>
        /// The current item.
        /// </summary>
        object CurrentItem { get; }

        /// <summary>
        /// The DialogResult dependency property.
        /// </summary>
        [TypeConverter(typeof(NullableBoolConverter))]
        bool? DialogResult { get; set; }

        /// <summary>
        /// Occurs when a dialog box is closed.
        /// </summary>
        event EventHandler Closed;

        /// <summary>
        /// DataChanged event
        /// </summary>
        event EventHandler DataChanged;

        /// <summary>
        /// CallBackDataChanged metod
        /// </summary>
        Action<bool> CallBackDataChanged { get; set; }

        /// <summary>
        /// AddNewItem methods
        /// </summary>
        void AddNewItem();

        /// <summary>
        /// EditItem method
        /// </summary>
        /// <param name="item"></param>
        void EditItem(object item);
    }
}
