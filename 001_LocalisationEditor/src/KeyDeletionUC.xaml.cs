/*
 * Code-behind for the key deletion view; when a binding in the grid writes back to its source, it
 * asks the view model to recompute the delete button state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for KeyDeletionUC.xaml
    /// </summary>
    public partial class KeyDeletionUC : UserControl
    {
        public KeyDeletionUC()
        {
            InitializeComponent();
        }

        protected void DeleteItemDataGrid_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // With no KeyDeletionViewModel as DataContext the event is ignored.
            var viewModel = this.DataContext as KeyDeletionViewModel;
            if (viewModel != null)
            {
                viewModel.FileCollectionChanged();
            }
        }
    }
}
