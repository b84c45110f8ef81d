/*
 * Code-behind for the settings view: it forwards resource grid edits to the view model, passes
 * mouse wheel scrolling from the grid to its parent Grid, and focuses the group name box when its
 * popup opens.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for SettingsUC.xaml
    /// </summary>
    public partial class SettingsUC : UserControl
    {
        public SettingsUC()
        {
            InitializeComponent();
        }

        void ResourceFile_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var viewModel = this.DataContext as SettingsViewModel;
            if (viewModel != null)
            {
                // Lets the view model recheck the primary and in-use flags after each checkbox
                // edit in the file grid.
                viewModel.CollectionChanged();
            }
        }

        private void ResourceFileDataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Handled)
                return;

            // The grid's own scrolling is suppressed and a copy of the event is raised on the
            // parent Grid, so the wheel scrolls the surrounding view instead of stopping at the
            // grid.
            e.Handled = true;
            MouseWheelEventArgs mouseEventArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mouseEventArgs.RoutedEvent = UserControl.MouseWheelEvent;
            mouseEventArgs.Source = sender;
            var parent = ((Control)sender).Parent as Grid;
            parent.RaiseEvent(mouseEventArgs);
        }

        private void Popup_Opened(object sender, System.EventArgs e)
        {
            GroupNameText.Focus();
            // Selecting all text lets the user type over the default "Group Name" at once.
            GroupNameText.SelectAll();
        }
    }
}
