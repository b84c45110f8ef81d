/*
 * Code-behind for a translation search view. On load it focuses the search box and, if the data
 * context is an IFocusSetter, gives it delegates to focus the result grid, put the caret at the
 * end and select all text. Key and mouse handlers move between box and grid, open a match through
 * the view model's redirect, and pick entries from a history popup.
 */
using LocalisationEditor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LocEditExten
{
	public partial class TranslationSearchUC
	{
		public TranslationSearchUC()
		{
			InitializeComponent();
			// Focus waits for Loaded, when the control is in the visual tree and can take keyboard
			// focus.
			Loaded += OnLoaded;
		}

		void OnLoaded(object sender, RoutedEventArgs e)
		{
			TranslationSearchTextBox.Focus();

			if (DataContext is IFocusSetter focusSetter)
			{
				focusSetter.SetFocusToGrid = SetFocusToGrid;
				focusSetter.SetCaretToEnd = SetCaretToEnd;
				focusSetter.SelectAllText = SelectAllText;
			}
		}

		void ResultTranslationDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Only a double click on cell text opens the match, so clicks on headers or empty
			// space do not redirect: a header's text is in no row.
			if (e.OriginalSource is TextBlock textBlock && ItemsControl.ContainerFromElement(TranslationResultDataGrid, textBlock) is DataGridRow && DataContext is TranslationSearchViewModel viewModel)
			{
				viewModel.RedirectToSearchKeyTab();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selects and scrolls to the first row, then moves focus one step on from that row's
		/// container. On an empty grid it does nothing.
		/// </summary>
		void SetFocusToGrid()
		{
			if (TranslationResultDataGrid.Items.Count > 0)
			{
				int index = 0;
				TranslationResultDataGrid.SelectedItem = TranslationResultDataGrid.Items[index];
				TranslationResultDataGrid.ScrollIntoView(TranslationResultDataGrid.Items[index]);
				// Laying the grid out lets the row's container be generated; if it is still null,
				// the row is selected but focus stays where it was.
				TranslationResultDataGrid.UpdateLayout();
				((DataGridRow)TranslationResultDataGrid.ItemContainerGenerator.ContainerFromItem(TranslationResultDataGrid.Items[index]))?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
			}
		}

		void TranslationResultDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Up on the first row returns to the search box with its text selected. Handling the
			// key stops the grid from also acting on it.
			if (TranslationResultDataGrid.SelectedIndex == 0 && e.Key == Key.Up)
			{
				e.Handled = true;
				TranslationSearchTextBox.Focus();
				TranslationSearchTextBox.SelectAll();
			}

			// Return inside a cell opens the match. Handling it keeps the grid from moving the
			// selection down a row.
			if (e.Key == Key.Return && e.OriginalSource is DataGridCell && DataContext is TranslationSearchViewModel viewModel)
			{
				e.Handled = true;
				viewModel.RedirectToSearchKeyTab();
			}
		}

		void SetCaretToEnd()
		{
			if (DataContext is TranslationSearchViewModel viewModel)
			{
				TranslationSearchTextBox.CaretIndex = viewModel.SearchValue.Length;
			}
		}

		void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// A tall or narrow view puts the search box in row 0, left-aligned. For example, 500
			// wide by 400 high goes to row 0 because 500 < 600, while 800 by 500 goes to row 1
			// because 500 is not above 600.
			if (e.NewSize.Height > e.NewSize.Width * 0.75 || e.NewSize.Width < 600)
			{
				Grid.SetRow(TranslationSearchGrid, 0);
				TranslationSearchGrid.HorizontalAlignment = HorizontalAlignment.Left;
			}
			else
			{
				Grid.SetRow(TranslationSearchGrid, 1);
				TranslationSearchGrid.HorizontalAlignment = HorizontalAlignment.Right;
			}
		}

		void SelectAllText()
		{
			TranslationSearchTextBox.SelectAll();
		}

		void TranslationSearchTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount >= 3)
			{
				TranslationSearchTextBox.SelectAll();
			}
		}

		void HistoryPopupListBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Return confirms the highlighted entry, which is cast to string.
			if (e.Key == Key.Return && sender is ListBox listBox && DataContext is IHistoryHandler historyHandler)
			{
				historyHandler.HistoryObjectSelected((string)listBox.SelectedItem);
			}
		}

		void HistoryPopupListBox_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// Only a release over item text counts, so clicks on empty list space pick nothing.
			if (e.OriginalSource is TextBlock && sender is ListBox listBox && DataContext is IHistoryHandler historyHandler)
			{
				historyHandler.HistoryObjectSelected((string)listBox.SelectedItem);
			}
		}

		void HistoryPopup_Opened(object sender, EventArgs e)
		{
			// Focus moves into the list so arrow keys and Return work there at once.
			HistoryPopupListBox.Focus();
		}
	}
}
