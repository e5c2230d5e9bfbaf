using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

namespace System.Windows.Controls
{
    //Class for modif arrows in datagrid DataGridRowDetailsVisibilityMode = "Collapsed" 12.6.2013

    /// <summary>
    /// Modified datagrid
    /// </summary>
    public class maDataGrid : DataGrid
    {
        /// <summary>
        /// On key down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                case Key.PageDown:
                    {
                        //MSI-001
                        bool isPaged = ItemsSource is IPagedCollectionView && ItemsSource is ICollectionView; //See UpdateNewItemPlaceholderPosition -- isPaged rather 
                        if (isPaged) //MSI-001 isNew = true is overitting of new item row -- start of pagging now isNew= false
                        {
                            // SourceCollection is cast to IList, so a paged source must wrap an
                            // IList. The "last item" test compares against that list's count.
                            ICollectionView oICollectionView = (ICollectionView)ItemsSource;
                            IPagedCollectionView iPagedCollectionView = (IPagedCollectionView)ItemsSource;

                            //Go on next page in break rule 07.10.2013 -- look on this.MoveCurrentToLast();
                            if (oICollectionView.CurrentPosition == ((IList)oICollectionView.SourceCollection).Count - 1 && iPagedCollectionView.CanChangePage)
                            {
                                // Down or PageDown on the last item moves to the next page instead
                                // of moving the selection. This happens only when CanChangePage is
                                // true.
                                iPagedCollectionView.MoveToNextPage();
                                e.Handled = true;
                            }
                        }
                        break;
                    }
                case Key.Up:
                case Key.PageUp:
                    {

                        //MSI-001
                        bool isPaged = ItemsSource is IPagedCollectionView && ItemsSource is ICollectionView; //See UpdateNewItemPlaceholderPosition -- isPaged rather 
                        if (isPaged) //this.CommitNewItem(); is overitting of new item row -- start of pagging now isNew= false - 10.10.2013
                        {
                            ICollectionView oICollectionView = (ICollectionView)ItemsSource;
                            IPagedCollectionView iPagedCollectionView = (IPagedCollectionView)ItemsSource;

                            //Go on prev page in break rule 07.10.2013 -- look on this.MoveCurrentToFirst();
                            if (oICollectionView.CurrentPosition == 0 && iPagedCollectionView.CanChangePage)
                            {
                                // Up or PageUp on the first item moves to the previous page, under
                                // the same CanChangePage rule.
                                iPagedCollectionView.MoveToPreviousPage();
                                e.Handled = true;
                            }
                        }
                        break;
                    }
                case Key.Right:
                    break;
            }
            // When a page change handled the key, the base grid is skipped so it does not also
            // move the selection on the new page.
            if (!e.Handled) //SLM_DGTB_002
            {
                base.OnKeyDown(e);
            }
        }
    }
}
