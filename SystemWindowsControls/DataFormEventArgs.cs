/*
 * Two event argument types: one carries a data form element, and the other carries a Handled flag
 * that handlers can set.
 */
namespace System.Windows.Controls
{
    public class DataFormEventArgs : EventArgs
    {
        public FrameworkElement DataForm
        {
            get;
            set;
        }
    }

    public class HandledEventArgs : EventArgs
    {
        public bool Handled
        {
            get;
            set;
        }
    }
}
