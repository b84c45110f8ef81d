/*
 * Forwards combo box selection changes to the FileGroupViewModel in DataContext, but only once the
 * box is loaded, so selections made while it is first set up trigger no tab update.
 */
using System.Windows.Controls;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for FileGroupsUC.xaml
    /// </summary>
    public partial class FileGroupsUC : UserControl
    {
        public FileGroupsUC()
        {
            InitializeComponent();
        }
        private void GroupSelectionBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileGroupViewModel fileGroupViewModel = DataContext as FileGroupViewModel;
            if (fileGroupViewModel != null)
            {
                if(GroupSelectionBox.IsLoaded)
                {
                    fileGroupViewModel.ComboBoxUpdate();
                }
            }
        }
    }
}
