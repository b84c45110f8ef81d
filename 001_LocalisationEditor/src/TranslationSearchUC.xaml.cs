namespace LocalisationEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for TranslationSearchUC.xaml
    /// </summary>
    public partial class TranslationSearchUC : UserControl
    {
        #region Constructor
        public TranslationSearchUC()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }
        #endregion Constructor

        #region Methods
        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TranslationSearchTextBox.Focus();

            var focusHandler = DataContext as IFocusSetter;

            if (focusHandler != null)
            {
                focusHandler.SetFocusToGrid = SetFocusToGrid;
                focusHandler.SetCaretToEnd = SetCaretToEnd;
                focusHandler.SelectAllText = SelectAllText;
            }
        }

        /// <summary>
        /// Double-clicking the text of a result opens the key search tab for it. Clicks that do not
        /// land on a row's text, such as on a header, are ignored.
        /// </summary>
        private void ResultTranslationDataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var textBlock = e.OriginalSource as TextBlock;

            if (textBlock != null && ItemsControl.ContainerFromElement(TranslationResultDataGrid, textBlock) is DataGridRow)
            {
                var vm = DataContext as TranslationSearchViewModel;

                if (vm != null)
                {
                    vm.RedirectToSearchKeyTab();

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets the focus to result data grid's first element
        /// </summary>
        private void SetFocusToGrid()
        {
            if (TranslationResultDataGrid.Items.Count > 0)
            {
                const int firstElement = 0;

                // Scrolling the row into view and laying the grid out first lets its container be
                // generated, because ContainerFromItem returns null for rows that are not realised.
                // If it is still null, the row is selected but focus stays where it was.
                TranslationResultDataGrid.SelectedItem = TranslationResultDataGrid.Items[firstElement];
                TranslationResultDataGrid.ScrollIntoView(TranslationResultDataGrid.Items[firstElement]);
                TranslationResultDataGrid.UpdateLayout();

                var item = TranslationResultDataGrid.ItemContainerGenerator.ContainerFromItem(TranslationResultDataGrid.Items[firstElement]) as DataGridRow;
                item?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void TranslationResultDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This runs in the preview phase. Up on the first row returns to the search box
            // instead of letting the grid handle the key.
            if (TranslationResultDataGrid.SelectedIndex == 0 && e.Key == Key.Up)
            {
                e.Handled = true;
                TranslationSearchTextBox.Focus();
                TranslationSearchTextBox.SelectAll();
            }

            // Enter on a result acts like a double-click. A key event comes from the focused cell.
            // Handled is set so the grid does not also move to the next row.
            if (e.Key == Key.Return)
            {
                var cell = e.OriginalSource as DataGridCell;

                if (cell != null)
                {
                    var vm = DataContext as TranslationSearchViewModel;

                    if (vm != null)
                    {
                        e.Handled = true;
                        vm.RedirectToSearchKeyTab();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the text box's caret to the end of the entry
        /// </summary>
        private void SetCaretToEnd()
        {
            var vm = DataContext as TranslationSearchViewModel;

            if (vm != null)
            {
                // SearchValue is bound to the box's Text, so its length is the end of the entry.
                TranslationSearchTextBox.CaretIndex = vm.SearchValue.Length;
            }
        }

        /// <summary>
        /// Selects all text in the search text box
        /// </summary>
        private void SelectAllText()
        {
            TranslationSearchTextBox.SelectAll();
        }
        #endregion Methods
    }
}
