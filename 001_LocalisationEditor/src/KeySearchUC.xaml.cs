namespace LocalisationEditor
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for KeySearchUC.xaml
    /// </summary>
    public partial class KeySearchUC : UserControl
    {
        #region Constructor
        public KeySearchUC()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Hands the view model delegates for moving focus and caret, so it can do this without a
        /// reference to the control. This happens only when the DataContext implements
        /// IFocusSetter.
        /// </summary>
        protected void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SearchTextBox.Focus();

            var focusHandler = DataContext as IFocusSetter;

            if (focusHandler != null)
            {
                focusHandler.SetFocusToGrid = SetFocusToGrid;
                focusHandler.SetCaretToEnd = SetCaretToEnd;
                focusHandler.SelectAllText = SelectAllText;
            }
        }

        /// <summary>
        /// Focus moves into the popup list so the arrow keys walk through the suggested keys.
        /// </summary>
        protected void Popup_Opened(object sender, EventArgs e)
        {
            ResultKeyListBox.Focus();
        }

        protected void ResultKeyListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only clicks that land on an item's text choose a result. Clicks on empty space or
            // the scrollbar are ignored.
            var textBlock = e.OriginalSource as TextBlock;

            if (textBlock != null)
            {
                var vm = DataContext as KeySearchViewModel;

                if (vm != null)
                {
                    vm.ChooseKeySearchResult();
                    SearchTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Sets the focus to result data grid's first element
        /// </summary>
        protected void SetFocusToGrid()
        {
            if (ResultDataGrid.Items.Count > 0)
            {
                const int firstElement = 0;

                // Scrolling the row into view and laying the grid out first lets its container be
                // generated, because ContainerFromItem returns null for rows that are not realised.
                // If it is still null, the row is selected but focus stays where it was.
                ResultDataGrid.SelectedItem = ResultDataGrid.Items[firstElement];
                ResultDataGrid.ScrollIntoView(ResultDataGrid.Items[firstElement]);
                ResultDataGrid.UpdateLayout();

                var item = ResultDataGrid.ItemContainerGenerator.ContainerFromItem(ResultDataGrid.Items[firstElement]) as DataGridRow;
                // Moving focus to the next element from the row puts keyboard focus into its first
                // cell.
                item?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        protected void Popup_Closed(object sender, EventArgs e)
        {
            SearchTextBox.Focus();
            // The text is selected so that the next keystroke replaces the old search.
            SearchTextBox.SelectAll();
        }

        protected void ResultDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is wired to PreviewKeyDown, so it runs before the grid's own
            // navigation. Up on the first row returns to the search box instead of being swallowed
            // by the grid.
            if (ResultDataGrid.SelectedIndex == 0 && e.Key == Key.Up)
            {
                e.Handled = true;
                SearchTextBox.Focus();
                SearchTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Sets the text box's caret to the end of the entry
        /// </summary>
        protected void SetCaretToEnd()
        {
            var vm = DataContext as KeySearchViewModel;

            if (vm != null)
            {
                // LocKeyValue is bound to the box's Text, so its length is the end of the entry.
                SearchTextBox.CaretIndex = vm.LocKeyValue.Length;
            }
        }

        /// <summary>
        /// Selects all text in the search text box
        /// </summary>
        protected void SelectAllText()
        {
            SearchTextBox.SelectAll();
        }
        #endregion Methods
    }
}
