/*
 * Passes UI events from the control to its SettingsViewModel data context: binding updates and the
 * select-all checkbox call CollectionChanged, and the checkbox first sets every item's selection.
 * Mouse-wheel events from the resource data grid are raised again on its parent Grid so scrolling
 * keeps working over it. The popup focuses its text box on open, and size changes switch the
 * settings panel and resource grid between side-by-side and stacked positions.
 */
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace LocEditExten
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

        /// <summary>
        /// ResourceFile_SourceUpdated decides if binded collection has updated.
        /// </summary>
        private void ResourceFile_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // When the DataContext is not a SettingsViewModel, the update is ignored.
            if (DataContext is SettingsViewModel settingsViewModel)
            {
                settingsViewModel.CollectionChanged();
            }
        }

        /// <summary>
        /// DataGrid_MouseWheel -event solves a handling issue where mousewheel didn't get handled by the grid when 
        /// hovering over the datagrid.
        /// </summary>
        private void ResourceFileDataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // Marking the original event handled stops the data grid from consuming it. A copy
                // with the same device, timestamp and delta is then raised on the sender's parent,
                // which is expected to be a Grid, so the scroll reaches the outer containers.
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = MouseWheelEvent,
                    Source = sender,
                };
                (((Control)sender).Parent as Grid).RaiseEvent(eventArg);
            }
        }

        /// <summary>
        /// Popup_Opened - sets focus to the popups text-input and selects all(if any). 
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            // Focus comes first so that SelectAll highlights the text in the focused box.
            GroupNameText.Focus();
            GroupNameText.SelectAll();
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Side by side needs a width above twice the height and above 1000. For example,
            // 1200x500 goes side by side, while 1200x700 (1200 < 1400) and 900x400 (900 < 1000)
            // both stack.
            if (e.NewSize.Width > e.NewSize.Height * 2)
            {
                if (e.NewSize.Width > 1000)
                {
                    // Both the row and the column span are set on every resize, because values
                    // left over from the other layout would otherwise stay on the elements.
                    Grid.SetColumn(SettingsParentGrid, 0);
                    Grid.SetRow(SettingsParentGrid, 0);
                    Grid.SetRowSpan(SettingsParentGrid, 2);
                    Grid.SetColumnSpan(SettingsParentGrid, 1);

                    Grid.SetColumn(ResourceDataGrid, 1);
                    Grid.SetRow(ResourceDataGrid, 0);
                    Grid.SetRowSpan(ResourceDataGrid, 2);
                    Grid.SetColumnSpan(ResourceDataGrid, 1);
                }
                else
                {
                    // This is the same stacked layout as the outer else branch: settings in row 0
                    // and the grid in row 1, each spanning two columns.
                    Grid.SetColumn(SettingsParentGrid, 0);
                    Grid.SetRow(SettingsParentGrid, 0);
                    Grid.SetColumnSpan(SettingsParentGrid, 2);
                    Grid.SetRowSpan(SettingsParentGrid, 1);

                    Grid.SetColumn(ResourceDataGrid, 0);
                    Grid.SetRow(ResourceDataGrid, 1);
                    Grid.SetColumnSpan(ResourceDataGrid, 2);
                    Grid.SetRowSpan(ResourceDataGrid, 1);
                }
            }
            else
            {
                Grid.SetColumn(SettingsParentGrid, 0);
                Grid.SetRow(SettingsParentGrid, 0);
                Grid.SetColumnSpan(SettingsParentGrid, 2);
                Grid.SetRowSpan(SettingsParentGrid, 1);

                Grid.SetColumn(ResourceDataGrid, 0);
                Grid.SetRow(ResourceDataGrid, 1);
                Grid.SetColumnSpan(ResourceDataGrid, 2);
                Grid.SetRowSpan(ResourceDataGrid, 1);
            }
        }

        private void CheckBoxUnchecked(object sender, RoutedEventArgs e)
        {
            if (DataContext is SettingsViewModel settingsViewModel)
            {
                // Every item's selection is cleared before CollectionChanged is raised, so the
                // view model works from the updated selections.
                settingsViewModel.SetAllItemsSelection(false);
                settingsViewModel.CollectionChanged();
            }
        }

        private void CheckBoxChecked(object sender, RoutedEventArgs e)
        {
            if(DataContext is SettingsViewModel settingsViewModel)
            {
                // Mirrors the unchecked handler, selecting every item before the change is raised.
                settingsViewModel.SetAllItemsSelection(true);
                settingsViewModel.CollectionChanged();
            }
        }
    }
}
