/*
 * Provides a base dialog window for adding or editing a single data item. Subclasses supply item
 * creation, loading, validation, submission and cancel by overriding the virtual methods.
 * AddNewItem or EditItem prepares CurrentItem, and the CurrentItem setter pushes the item into
 * DataContext. SaveItemInternal or CommitEditAndCloseWindow then validates and submits the item. A
 * shared busy counter controls the visibility of the template's busy element, and the Closing
 * handler treats any close that has no DialogResult as a cancel.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.DGTB;

namespace System.Windows.Controls.DGTB
{
	[TemplatePart(Name = "ContentPresenter", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = DataFormWindow_elementBusy, Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "Root", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "Overlay", Type = typeof(Panel))]
    [TemplatePart(Name = "Chrome", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "ContentRoot", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "CloseButton", Type = typeof(ButtonBase))]
    [TemplateVisualState(GroupName = "WindowStates", Name = "Closed")]
    [TemplateVisualState(GroupName = "WindowStates", Name = "Open")]
    
    public class DataFormWindow : ChildWindow, IDataGridToolBar_DataFormWindow
    {
        public DataFormWindow()
        {
            // Copies the root visual's Language so that culture-dependent formatting in this
            // window matches the application; this is skipped when the root visual is not a
            // FrameworkElement.
            if (Application.Current.RootVisual is FrameworkElement)
                Language = (Application.Current.RootVisual as FrameworkElement).Language;

            // Makes the control look up its default style by this type rather than by ChildWindow.
            DefaultStyleKey = typeof(DataFormWindow);
            // Subscribed in the constructor so that every close, whatever triggers it, passes
            // through DataFormWindow_Closing.
            this.Closing += DataFormWindow_Closing;
        }

        const string DataFormWindow_elementBusy = "elementBusy";
        FrameworkElement _elementBusy;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _elementBusy = GetTemplateChild(DataFormWindow_elementBusy) as FrameworkElement;
            // The busy element is optional; without it, BusyCnt changes only the counter and
            // nothing is shown.
            if (_elementBusy == null)
                return;
            // BusyCnt's setter skips visibility while no template is applied, so the current count
            // is applied here. For example, a count of 1 reached before templating shows the
            // element now.
            if (Busy == true)
                _elementBusy.Visibility = Visibility.Visible;
            else
                _elementBusy.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The base version throws, so any subclass used with AddNewItem must override it to return
        /// a fresh item.
        /// </summary>
        public virtual object CreateNewItem()
        {
            throw new Exception("You have to override this method.");
        }

        public bool NewItem { get; private set; }
        /// <summary>
        /// Counts pending operations: each operation adds one and its completion subtracts one, and
        /// only values above zero count as busy.
        /// </summary>
        int _busyCnt = 0;
        protected int BusyCnt
        {
            get
            {
                return _busyCnt;
            }
            
            set
            {
                _busyCnt = value;
                // Visibility follows the count only after OnApplyTemplate has found the busy
                // element; zero and negative values both collapse it.
                if (_elementBusy != null)
                {
                    if (value > 0)
                        _elementBusy.Visibility = Visibility.Visible;
                    else
                        _elementBusy.Visibility = Visibility.Collapsed;
                }
            }
        }
        public bool Busy
        {
            get
            { 
                return BusyCnt > 0;
            }
        }

        public object ItemsSource { get; set; }
        object _curentItem;
        public object CurrentItem
        {
            get
            {
                return _curentItem;
            }
            
            protected set
            {
                // Compares by reference, so assigning the same object again does not call
                // SetDataContect or reset bindings.
                if (_curentItem == value)
                    return;
                _curentItem = value;
                // By default this sets DataContext, so the form's bindings follow CurrentItem.
                SetDataContect(_curentItem);
            }
        }

        /// <summary>
        /// CommitEditAndCloseWindow stores its close-on-success continuation here, and that
        /// continuation sets the property back to null.
        /// </summary>
        public Action<bool> CallBackDataChanged { get; set; }

        EventHandler _dataChanged;
        public event EventHandler DataChanged
        {
            add { _dataChanged += value; }
            remove { _dataChanged -= value; }
        }

        public void OnDataChanged()
        {
            // Handlers receive the current item as sender, not the window.
            if (_dataChanged != null)
                _dataChanged(CurrentItem, EventArgs.Empty);
        } 

        public virtual void SetDataContect(object item)
        {
            DataContext = item;
        }

        //implements add and edit
        public virtual void AddNewItem()
        {
            // Clearing DialogResult makes a later close without an explicit result count as a
            // cancel in DataFormWindow_Closing.
            DialogResult = null;
            CurrentItem = CreateNewItem();
            // Marks the item as unsaved, so SaveItemInternal passes true to SubmitChanges.
            NewItem = true;
            BusyCnt = 0;

        }
        public void EditItem(object item)
        {
            DialogResult = null;
            BusyCnt = 0;
            NewItem = false;
            // With the base EditItem overload the callback runs before the increment below, so the
            // count goes 0, -1, 0. With an override that completes later it goes 0, 1, 0. In both
            // cases CurrentItem is set only when the callback runs.
            EditItem(item, p =>
                {
                    CurrentItem = item;
                    BusyCnt--;
                });
            // This raises the busy count for the pending load. The callback lowers it again.
            BusyCnt++;
        }

        /// <summary>
        /// Override to load or prepare the item and call callback when done; the base version
        /// completes synchronously with true.
        /// </summary>
        public virtual void EditItem(object item, Action <bool> callback)
        {
            callback(true);
        }

        public  virtual void CancelEdit()
        {
        }

        /// <summary>
        /// Receives whether the item is new; the bool passed to callback reports success.
        /// </summary>
        public virtual void SubmitChanges(bool isNewItem, Action<bool> callback)
        {
            callback(true);
        }

        public virtual bool ValidateItem()
        {
            return true;
        }

        public void SaveItemInternal()
        {
            // Raised before validation so the busy element shows during submission; each path
            // lowers the count once.
            BusyCnt++;
            // Captured before SubmitChanges so that the flag passed is the one in effect when
            // saving started.
            bool isNew = NewItem;

            // An invalid item undoes the increment and then throws, so callers of SaveItemInternal
            // must handle the exception.
            if (!ValidateItem())
            {
                BusyCnt--;
                throw new Exception("Item is not valid"); 
            }
            
            SubmitChanges(isNew, p=>
                {
                    BusyCnt--;
                    if (p == true)
                    {
                        OnDataChanged();
                        // After a successful insert the item is treated as existing, so a second
                        // save passes false.
                        NewItem = false;
                    }
                });
        }

        #region----------------------------------------------------
       
        void DataFormWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close with no result set, for example one not started by CommitEditAndCloseWindow
            // or CancelEditAndCloseWindow, is recorded as false and the edit is cancelled.
            if (this.DialogResult.HasValue == false)
            {
                DialogResult = false;
                CancelEdit();           
            }
        }

        public void CommitEditAndCloseWindow()
        {
            // Returns quietly on invalid input, so the invalid-item exception in SaveItemInternal
            // is not reached from here.
            if (!ValidateItem())
                return;

            // The continuation clears the property, lowers the extra count added below, and closes
            // with DialogResult true only on success; on failure the window stays open.
            CallBackDataChanged = p =>
            {
                CallBackDataChanged = null;
                BusyCnt--;
                if (p == true)
                {
                    DialogResult = true;
                    Close();
                }
            };
            SaveItemInternal();
            // Extra count held until the continuation runs, keeping the window busy until the
            // close decision is made.
            BusyCnt++;
        }

        public void CancelEditAndCloseWindow()
        {
            // Cancelled before DialogResult is set, so the Closing handler finds a result and does
            // not call CancelEdit a second time.
            CancelEdit();
            DialogResult = false;
            Close();
        }

        #endregion---------------------------------------------------

        #region IDataGridToolBar_DataFormWindow----------------------

        /// <summary>
        /// Explicit interface members forward to the ChildWindow's own DialogResult and Closed
        /// event.
        /// </summary>
        bool? IDataGridToolBar_DataFormWindow.DialogResult
        {
            get
            {
                return this.DialogResult;
            }
            set
            {
                DialogResult = value;
            }
        }

        event EventHandler IDataGridToolBar_DataFormWindow.Closed
        {
            add
            {
                this.Closed += value;
            }
            remove
            {
                this.Closed -= value;
            }
        }

        #endregion---------------------------------------------------

    }
}
