/*
 * Hosts a dialog described by a DialogData. It creates the view model as its DataContext, closes
 * when the view model asks, and copies grid-selected cells into the rows' Selected flags on
 * request. On closing, whether by the title bar or by the view model, it notifies the optional
 * extension dialog service and passes the result to the optional callback. When the dialog is
 * closed without accept or decline, the result is the view model's default one, with both flags
 * false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LocalisationEditor.LocalisationEditorDialog
{
    /// <summary>
    /// Interaction logic for DialogWindow.xaml
    /// </summary>
    public partial class DialogWindow : Window
    {
        Action<DialogResult> m_onClosedAction;
        IExtensionDialogService m_dialogServiceProvider;

        public DialogWindow(DialogData dialogType, IExtensionDialogService serviceProvider = null, Action<DialogResult> onClosed = null)
        {
            m_dialogServiceProvider = serviceProvider;
            m_onClosedAction = onClosed;

            InitializeComponent();

            var viewModel = new DialogMainViewModel(dialogType);
            this.DataContext = viewModel;
            this.Title = "Localisation Editor Dialog";

            viewModel.CloseDialogEvent += CloseDialog;
            viewModel.SelectHighlightedEvent += SetSelectedStrings;
            Closing += DialogWindowClosing;
            Logger.Log("Dialog: DialogWindow: New dialog was created with text \r\n" + dialogType.DialogText);

        }

        /// <summary>
        /// This runs for every close path, so the callback always gets a result, even when the user
        /// simply closes the window.
        /// </summary>
        private void DialogWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_dialogServiceProvider?.DialogClosed();
            m_onClosedAction?.Invoke(GetResult());


        }

        public void GetSelected()
        {
            var t = StringSelectDataGrid.SelectedItem;
        }
        public void CloseDialog(object sender, DialogEventArgs args)
        {
            this.Close();
        }
        
        /// <summary>
        /// Only cells whose row item is a SelectableString are marked, and nothing is unticked
        /// here, so earlier selections stay.
        /// </summary>
        public void SetSelectedStrings(object sender , DialogEventArgs args)
        {
            foreach (DataGridCellInfo item in this.StringSelectDataGrid.SelectedCells)
            {
                var selectable = item.Item as SelectableString;
                if(selectable != null)
                {
                    selectable.Selected = true;
                }
            }
        }

        public DialogResult GetResult()
        {
            var viewModel = this.DataContext as IDialogViewModel;
            if(viewModel!= null)
            {
                Logger.Log(String.Format("Dialog: GetResult: accepted : {0} , declined : {1}", viewModel.Result.Accepted , viewModel.Result.Declined));
                return viewModel.Result;
            }
            else
            {
                throw new InvalidOperationException();
            }
        }
    }
}
