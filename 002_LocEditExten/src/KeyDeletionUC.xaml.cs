namespace LocEditExten
{
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Interaction logic for KeyDeletionUC.xaml
    /// </summary>
    public partial class KeyDeletionUC : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyDeletionUC"/> class.
        /// </summary>
        public KeyDeletionUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is raised by each row's CheckBox after its bound value is written back to the
        /// source.
        /// </summary>
        protected void DeleteItemDataGrid_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (this.DataContext is KeyDeletionViewModel viewModel)
            {
                viewModel.FileCollectionChanged();
            }
        }

        /// <summary>
        /// Tells whether the key is used in the open solution, without deleting anything.
        /// </summary>
        protected void CheckInSolutionButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.DataContext is KeyDeletionViewModel viewModel)
            {
                viewModel.CheckIfKeyIsInSolution();
            }
        }
    }
}
