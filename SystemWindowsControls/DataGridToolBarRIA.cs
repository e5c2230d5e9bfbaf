/*
 * Connects a data grid toolbar to a WCF RIA Services DomainDataSource and turns toolbar actions
 * into calls on that source. Setting the DomainDataSource property binds the toolbar's busy and
 * can-load state to the source and listens for finished loads to report cancellations or errors.
 * Filtering rebuilds the filter descriptors and a readable filter message inside a deferred load.
 * Submit, refresh and reject first let the base class handle the event and act only when it is
 * left unhandled. A pending submit is tracked in a field and a busy counter, and both are settled
 * on the dispatcher when the submit completes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.LangResources;
using System.Windows.Data;
using System.Windows.Documents;
using System.ServiceModel.DomainServices.Client;


namespace System.Windows.Controls
{
    public class DataGridToolBarRIA : DataGridToolBarBase
    {
        /// <summary>
        /// Most recent submit. The completion callback clears it only if it is still the same
        /// operation, so an older callback cannot clear a newer submit that cancel may still need.
        /// </summary>
        private SubmitOperation _submitOperation;
        public static readonly DependencyProperty DomainDataSourceProperty =
            DependencyProperty.Register("DomainDataSource", typeof(DomainDataSource), typeof(DataGridToolBarRIA),
                    new PropertyMetadata(null,  OnDomainDataSourceChanged));
        public DataGridToolBarRIA()
        {
            ButtonRefreshVisible = true;
        }

        public DomainDataSource DomainDataSource
        {
            get { return (DomainDataSource)GetValue(DomainDataSourceProperty); }
            set { SetValue(DomainDataSourceProperty, value); }
        }
        /// <summary>
        /// The old source is detached before the new one is attached, so switching sources drops
        /// the previous handler and bindings. Setting null only detaches.
        /// </summary>
        private static void OnDomainDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                ((DataGridToolBarRIA)d).DetachDomainDataSource((DomainDataSource)e.OldValue);
            }

            if (e.NewValue != null)
            {
                ((DataGridToolBarRIA)d).AttachDomainDataSource((DomainDataSource)e.NewValue);
            }
        }
        private void DetachDomainDataSource(DomainDataSource domain_)
        {
            domain_.LoadedData -= domain__LoadedData;
            // ClearValue removes the bindings that the attach step set on these properties.
            this.ClearValue(IsBusyProperty);
            this.ClearValue(CanLoadProperty);
         }
        
        
        private void AttachDomainDataSource(DomainDataSource domain_)
        {
            this.SetBinding(IsBusyProperty, new Binding("IsBusy") { Source = domain_ });
            this.SetBinding(CanLoadProperty, new Binding("CanLoad") { Source = domain_ });
            domain_.LoadedData += domain__LoadedData;
            // The toolbar accepts clicks only when both a grid and a source are set.
            // AttachDataGrid makes the same check from the other side.
            IsHitTestVisible = DataGrid != null;
        }
        private void domain__LoadedData(object sender, LoadedDataEventArgs e)
        {
            // A cancelled load returns here, so it never also reports an error message.
            if (e.Cancelled)
            {
                SetMessageCancelled();
                return;
            }
            if (e.HasError)
            {
                 SetMessageError(e.Error.Message);
            }
        }

        public override bool IsLoading
	    {
            // Expects a DomainDataSource to be set, as do most of the overrides below.
            get { return DomainDataSource.DomainContext.IsLoading; }
	    }

        public override bool IsSubmitting
        {
            get { return DomainDataSource.DomainContext.IsSubmitting; }
        }
        
        public override void ApplyFiltr()
        {
            if (DomainDataSource == null)
            {
                return;
            }

            FilterMessage.Inlines.Clear();
            // DeferLoad holds off reloading until it is disposed, so clearing and re-adding every
            // descriptor leads to at most one load rather than one per change.
            using (DomainDataSource.DeferLoad())
            {
                DomainDataSource.FilterDescriptors.Clear();
                DomainDataSource.FilterOperator = FilterDescriptorLogicalOperator.And;
                // Drops the entities already loaded in the context before the filtered load.
                DomainDataSource.DomainContext.EntityContainer.Clear();
                Boolean first = true;
                foreach (DataGridToolBarFilterItemDef sf in Filter)
                {
                    DomainDataSource.FilterDescriptors.Add(new FilterDescriptor(sf.ColumnName, (FilterOperator)sf.Operator, sf.Value));
                    // Example: items titled Name and Age with marks = and > and values A and 5
                    // produce "Name = A and Age > 5", with the marks coloured and the values bold,
                    // and "and" taken from the localized strings.
                    if (first == false)
                    {
                        FilterMessage.Inlines.Add(new Run() { Text = " " + LocalizedStrings.DGTB_and + " " });
                    }
                    FilterMessage.Inlines.Add(new Run() { Text = sf.Title });
                    FilterMessage.Inlines.Add(new Run() {Text = " " + sf.Mark + " ", Foreground = MessageOperatorBrush });
                    FilterMessage.Inlines.Add(new Run() { Text = sf.Value, FontWeight = FontWeights.Black});
                    first = false;
                }
            }


            // Raised after the deferral is disposed, that is, after the reload has been triggered.
            OnFilter(new HandledEventArgs());
        }

        public override bool DataHasChanges
        {
            get { return DomainDataSource != null && DomainDataSource.HasChanges; }
        }

        public override void OnSubmitChanges(HandledEventArgs arg)
        {
            // Refuses to submit while the counter is above zero, which includes a submit that is
            // still pending.
            if (IsBusyCnt > 0) { throw new Exception("It can't SaveChanges. IsBusy == true  "); }
            base.OnSubmitChanges(arg);
            if (!arg.Handled)
            {
                this._submitOperation = DomainDataSource.DomainContext.SubmitChanges(
                    delegate(SubmitOperation operation)
                        {
                        // The completion work is queued to the dispatcher, so the window, counter
                        // and messages are updated there.
                        Dispatcher.BeginInvoke(() =>
                                {
                                    if (this._submitOperation == operation)
                                    {
                                        this._submitOperation = null;
                                    }

                                    if (DataFormWindow != null &&
                                        ((Primitives.Popup) DataFormWindow.Parent).IsOpen)
                                    {
                                        var dw = DataFormWindow as IDataGridToolBar_DataFormWindow;
                                        if (dw.CallBackDataChanged != null)
                                        {

                                            // The data form is told true only when the submit was
                                            // neither cancelled nor failed.
                                            dw.CallBackDataChanged(!operation.IsCanceled && !operation.HasError);
                                        }
                                    }
                                    IsBusyCnt--;

                                    if (operation.HasError)
                                    {
                                        SetMessageError(operation.Error.Message);
                                     }

                                    if (operation.IsCanceled)
                                    {
                                        SetMessageCancelled();
                                    }
                                });

                    }, null);
                // The increment comes after SubmitChanges returns. Its matching decrement runs in
                // the queued completion callback.
                IsBusyCnt++;
            }
       }

        public override  void OnCancelLoadOrSubmitChanges()
        {
            // Load and submit are each cancelled on their own, and the source is cleared after
            // each, before the base handling runs.
            if (DomainDataSource.DomainContext.IsLoading)
            {
                DomainDataSource.CancelLoad();
                DomainDataSource.Clear();
            }
            // Only the tracked submit can be cancelled, and only while it reports CanCancel.
            if (DomainDataSource.DomainContext.IsSubmitting && this._submitOperation != null && this._submitOperation.CanCancel)
            {
                this._submitOperation.Cancel();
                DomainDataSource.Clear();
            }
            base.OnCancelLoadOrSubmitChanges();

        }

        public override void OnRefreshData(HandledEventArgs arg)
        {
            base.OnRefreshData(arg);
            if (!arg.Handled)
            {
                // Clearing first makes the reload start from an empty source.
                DomainDataSource.Clear();
                DomainDataSource.Load();
            }
        }

        public override void OnRejectChanges(HandledEventArgs arg)
        {
            base.OnRejectChanges(arg);
            if (!arg.Handled)
            {
                // Any submit still in progress is cancelled before the pending changes in the
                // context are discarded.
                if (DomainDataSource.IsSubmittingChanges)
                {
                    DomainDataSource.CancelSubmit();
                }
                DomainDataSource.DomainContext.RejectChanges();
            }
        }

        protected override void AttachDataGrid(DataGrid dg_)
        {
            base.AttachDataGrid(dg_);
            // Mirrors the check in AttachDomainDataSource: the toolbar is clickable only when a
            // source is also present.
            IsHitTestVisible = DomainDataSource != null;
        }
        
    }
}
