using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.LangResources;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace System.Windows.Controls
{    // Summary:
    //     Represents a control that allows the user to wait a work to complete.

    /// <summary>
    /// Wait control
    /// </summary>
    [TemplatePart(Name = wait_elementBuCancel, Type = typeof(ButtonBase))]
    public class WaitControl : Control
    {

       
        #region prop

        /// <summary>
        /// WaitControl Cancel button
        /// </summary>
        public ButtonBase ButtonCancel { get; protected set; }

        /// <summary>
        /// Is busy
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Identifies the IsBusy dependency property.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(WaitControl), new PropertyMetadata(false, OnIsBusyChanged));
        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // No wait mode runs in the designer. The control is also shrunk to 2×2 there by the
            // constructor.
            if (DesignerProperties.IsInDesignTool) return;

            if ((bool)e.NewValue)
            {
                ((WaitControl)d).BeginWaitMode();
            }
            else
            {
                ((WaitControl)d).EndWaitMode();
            }
        }


        #endregion prop
        #region events

        /// <summary>
        /// The event raised when the user clicks the Cancel button.
        /// </summary>
        public event RoutedEventHandler Cancel;

        #endregion events

        public WaitControl()
        {
            this.DefaultStyleKey = typeof(WaitControl);

            // The worker only counts 50 ms ticks off the UI thread, to delay showing the control
            // and the Cancel button.
            wait_bw = new BackgroundWorker();
            wait_bw.WorkerSupportsCancellation = true;
            wait_bw.DoWork += new DoWorkEventHandler(wait_bw_DoWork);

            //if design not need display
            if (DesignerProperties.IsInDesignTool)
            {
                Height = 2;
                Width = 2;
            }
            this.Loaded += delegate(object s, RoutedEventArgs a)
            {
            };
        }


        //MTF-164 MTF-196 Disable WaitForm automation para in DataGridToolBars

        private const string wait_BuCancelTextBoxAutomationId = "Cancel";//MTF-164
        private const string wait_elementBuCancel = "ButtonCancel";

        private BackgroundWorker wait_bw;
        private bool wait_isComplete = false;
        private bool wait_contentIsLoaded = false;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Detaching the handler from the previous template's button prevents duplicate Click
            // handlers when the template is applied again.
            if (ButtonCancel != null) ButtonCancel.Click -= ButtonCancel_Click;
            ButtonCancel = GetTemplateChild(wait_elementBuCancel) as ButtonBase;
            if (ButtonCancel != null)
            {
                ButtonCancel.Click += ButtonCancel_Click;
                AutomationProperties.SetAutomationId(ButtonCancel, wait_BuCancelTextBoxAutomationId);//MTF-164 MTF-196 Disable WaitForm automation para in DataGridToolBars
            }

            //auto open when it is loaded
            wait_contentIsLoaded = true;
            // IsBusy may have become true before the template existed. BeginWaitMode returned
            // early then, so it is started here.
            if (this.IsBusy)
            {
                BeginWaitMode();
            }
        }

        private void BeginWaitMode()
        {
            // The visibility change is queued on the dispatcher, so it takes effect after the
            // current UI work finishes.
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                this.Opacity = 1;
                this.Visibility = Visibility.Visible;
            }));

            // Before the template is applied, ButtonCancel may be null, and the worker's callbacks
            // use it. So the worker starts only after OnApplyTemplate. A worker still running
            // from a wait that ended just before goes on for this one.
            if (!wait_contentIsLoaded) return;
            wait_isComplete = false;
            if (!wait_bw.IsBusy) wait_bw.RunWorkerAsync(this);
        }

        private void EndWaitMode()
        {
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                // A wait that began again before this ran goes on.
                if (this.IsBusy) return;
                this.Visibility = Visibility.Collapsed;

                // This runs on the dispatcher. The loop sees wait_isComplete within one 50 ms tick
                // after this executes and then ends.
                if (wait_bw.IsBusy) wait_bw.CancelAsync();
                wait_isComplete = true;
            }));


        }


        private void wait_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            //TM-158 opacity bug is thows when it is done earlier 
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                ButtonCancel.Visibility = Visibility.Collapsed;
                Opacity = 0;
            }));

            // There is no upper bound. The loop ends only when wait_isComplete is set. At 50 ms
            // per tick, i == 7 is about 350 ms and i == 15 is about 750 ms.
            for (int i = 0; ; i++)
            {

                if (i == 7)
                {
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Opacity = 1;
                    }));

                }
                if (i == 15)
                {
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        ButtonCancel.IsEnabled = true;
                        ButtonCancel.Visibility = Visibility.Visible;
                    }));
                }




                if (wait_isComplete)
                {
                    e.Result = e.Argument;
                    return;
                }

                System.Threading.Thread.Sleep(50);
            }
        }



        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // This stops the worker loop and disables the button so it cannot be clicked twice,
            // then notifies listeners.
            wait_isComplete = true;
            ButtonCancel.IsEnabled = false;
            if (wait_bw.IsBusy) wait_bw.CancelAsync();

            if (Cancel != null)
            {
                Cancel(this, new RoutedEventArgs());
            }
        }

    }
}
