namespace LocEditExten
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for DocumentKeySearchUC.xaml
    /// </summary>
    public partial class DocumentKeySearchUC : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentKeySearchUC" /> class.
        /// </summary>
        public DocumentKeySearchUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler is attached to both the control's PreviewKeyUp and the grid's
        /// PreviewKeyDown, so it runs on both key press and key release.
        /// </summary>
        private void ResultDataGrid_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Down with nothing selected selects the first row, and the key is handled so
            // the default grid navigation does not also run.
            if (e.Key == Key.Down && ResultDataGrid.SelectedItem == null)
            {
                e.Handled = true;

                if (ResultDataGrid.Items.Count > 0)
                {
                    int index = 0;

                    ResultDataGrid.SelectedItem = ResultDataGrid.Items[index];
                    // The first row is scrolled into view and the grid laid out before its row
                    // container is looked up; if it is still null, focus stays where it was.
                    ResultDataGrid.ScrollIntoView(ResultDataGrid.Items[index]);
                    ResultDataGrid.UpdateLayout();

                    DataGridRow dgrow = (DataGridRow)ResultDataGrid.ItemContainerGenerator.ContainerFromItem(ResultDataGrid.Items[index]);

                    dgrow?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
            else if (e.Key == Key.Return && ResultDataGrid.SelectedItem != null)
            {
                // not handled by default, need for headers to still work
                if (this.DataContext is DocumentKeySearchViewModel viewModel)
                {
                    e.Handled = true;
                    viewModel.RedirectToSearchKeyTab();
                }
            }
        }

        private void ResultDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks on cell text redirect, so clicks on headers or empty space do
            // nothing: a header's text is in no row.
            if (e.OriginalSource is TextBlock textBlock && ItemsControl.ContainerFromElement(ResultDataGrid, textBlock) is DataGridRow && this.DataContext is DocumentKeySearchViewModel viewModel)
            {
                e.Handled = true;
                viewModel.RedirectToSearchKeyTab();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is DocumentKeySearchViewModel viewModel)
            {
                viewModel.JumpToDocumentAction();
            }
        }
    }
}
