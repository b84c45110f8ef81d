/*
 * Code-behind for a key search view that moves keyboard focus between the search box, the result
 * grid and the popups, and forwards selections and clicks to the view model in DataContext. When
 * loaded, the control hands the view model three focus delegates, so the view model can move focus
 * without touching controls. Grid selection, result choice, history choice and the triple-click
 * action are all passed to the view model. Layout switches between two positions as the control is
 * resized.
 */
using LocalisationEditor;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LocEditExten
{
    /// <summary>
    /// Interaction logic for KeySearchUC.xaml
    /// </summary>
    public partial class KeySearchUC : UserControl
    {
        public KeySearchUC()
        {
            this.InitializeComponent();
            this.Loaded += OnLoaded;

            //Default sorting is by OriginFile
            this.SortDataGridAscending(3);
        }

        protected void OnLoaded(object sender, RoutedEventArgs e)
        {
            SearchTextBox.Focus();

            // If DataContext does not implement IFocusSetter, the delegates stay unset and the
            // view model cannot move focus.
            var model = DataContext as IFocusSetter;

            if (model != null)
            {
                model.SetFocusToGrid = SetFocusToGrid;
                model.SetCaretToEnd = SetCaretToEnd;
                model.SelectAllText = SelectAllText;
            }
        }

        protected void Popup_Opened(object sender, EventArgs e)
        {
            ResultKeyListBox.Focus();
        }

        protected void ResultKeyListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only a click on an item's TextBlock counts, so clicks on empty space or the
            // scrollbar inside the list do not choose a result.
            if (e.OriginalSource is TextBlock)
            {
                var model = this.DataContext as KeySearchViewModel;

                if (model != null)
                {
                    model.ChooseKeySearchResult();
                    this.SearchTextBox.Focus();
                }
            }
        }

        protected void SetFocusToGrid()
        {
            if (ResultDataGrid.Items.Count > 0)
            {
                int index = 0;
                // Selecting and scrolling first gives the row a chance to be generated;
                // ContainerFromItem returns null for a row that is not realized, and then focus is
                // not moved.
                ResultDataGrid.SelectedItem = ResultDataGrid.Items[index];
                ResultDataGrid.ScrollIntoView(ResultDataGrid.Items[index]);
                DataGridRow row = (DataGridRow)ResultDataGrid.ItemContainerGenerator.ContainerFromItem(ResultDataGrid.Items[index]);
                if (row != null)
                {
                    // Moving focus Next from the row sends it into the row's first focusable cell,
                    // so arrow keys work in the grid at once.
                    row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        protected void Popup_Closed(object sender, EventArgs e)
        {
            this.SearchTextBox.Focus();
            this.SearchTextBox.SelectAll();
        }

        protected void ResultDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first row leaves the grid for the search box; marking it handled stops the
            // grid from also handling the key.
            if (ResultDataGrid.SelectedIndex == 0 && e.Key == Key.Up)
            {
                e.Handled = true;
                this.SearchTextBox.Focus();
                this.SearchTextBox.SelectAll();
            }
        }

        protected void SetCaretToEnd()
        {
            var model = this.DataContext as KeySearchViewModel;

            if (model != null)
            {
                // Puts the caret after the last character of the view model's key value, for
                // example index 5 for a five-letter key.
                this.SearchTextBox.CaretIndex = model.LocKeyValue.Length;
            }
        }

        protected void SelectAllText()
        {
            this.SearchTextBox.SelectAll();
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stacked layout when the control is tall or narrow: at 1000x800, 800 > 700 gives row
            // 0 and left; at 1000x600 with width of at least 800 it gives row 1 and right; any
            // width below 800 gives row 0.
            if ((e.NewSize.Height > (e.NewSize.Width * 0.7)) || e.NewSize.Width < 800)
            {
                Grid.SetRow(this.SearchGrid, 0);
                this.SearchGrid.HorizontalAlignment = HorizontalAlignment.Left;
            }
            else
            {
                Grid.SetRow(this.SearchGrid, 1);
                this.SearchGrid.HorizontalAlignment = HorizontalAlignment.Right;
            }
        }

        private void ResultDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var model = this.DataContext as KeySearchViewModel;

            if (model != null)
            {
                model.CheckSelectedItem();
            }
        }

        private void SearchTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount of 3 or more is a triple click, which selects the whole text.
            if (e.ClickCount >= 3)
            {
                this.SearchTextBox.SelectAll();
            }
        }

        private void HistoryPopupListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var clickedListBox = sender as ListBox;

                if (clickedListBox != null)
                {
                    var model = this.DataContext as IHistoryHandler;

                    if (model != null)
                    {
                        // The selected item is cast to string; with no selection the view model
                        // receives null.
                        model.HistoryObjectSelected((string)clickedListBox.SelectedItem);
                    }
                }
            }
        }

        private void HistoryPopupListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // As with the result list, only a click on item text selects a history entry.
            if (e.OriginalSource is TextBlock)
            {
                var clickedListBox = sender as ListBox;

                if (clickedListBox != null)
                {
                    var model = this.DataContext as IHistoryHandler;

                    if (model != null)
                    {
                        model.HistoryObjectSelected((string)clickedListBox.SelectedItem);
                    }
                }
            }
        }

        private void HistoryPopup_Opened(object sender, EventArgs e)
        {
            this.HistoryPopupListBox.Focus();
        }

        // Sort the columns in the DataGrid for the result
        // Based on: https://social.msdn.microsoft.com/Forums/vstudio/en-US/332225b1-1db7-411e-be1e-65da4dd821a6/c-sort-datagrid-by-column-after-programmatically-filling-it?forum=wpf
#pragma warning disable CA1801 // Review unused parameters
        void SortDataGridAscending(int columnIndex, ListSortDirection sortDirection = ListSortDirection.Ascending)
        {
            // Throws if columnIndex is outside the column list.
            var column = this.ResultDataGrid.Columns[columnIndex];

            // Clear current sort descriptions
            this.ResultDataGrid.Items.SortDescriptions.Clear();

            // Add the new sort description
            this.ResultDataGrid.Items.SortDescriptions.Add(new SortDescription(column.SortMemberPath, sortDirection));

            // Apply sort
            foreach (var col in this.ResultDataGrid.Columns)
            {
                // Clearing every column's arrow first leaves only the sorted column showing a sort
                // direction.
                col.SortDirection = null;
            }
            column.SortDirection = sortDirection;

            // Refresh items to display sort
            this.ResultDataGrid.Items.Refresh();
        }
#pragma warning restore CA1801 // Review unused parameters

        private void DataGridTextColumnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A triple click in a result cell runs the view model's notepad action.
            if (e.ClickCount >= 3)
            {
                var vm = DataContext as KeySearchViewModel;

                if (vm != null)
                {
                    vm.OpenNotepadAction();
                }
            }
        }
    }
}
