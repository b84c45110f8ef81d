/*
 * User control hosting the main view model, passing itself into that view model as its dialog
 * service and close handler. Dialogs open either non-modally, with the control disabled until
 * DialogClosed re-enables it, or modally, returning the result. CloseAndSave is forwarded to the
 * view model when it supports closing.
 */
using LocalisationEditor.LocalisationEditorDialog;
using LocalisationEditor;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace LocEditExten
{
    /// <summary>
    /// Interaction logic for LocEditWindowControl.xaml
    /// </summary>
    public partial class LocEditWindowControl : UserControl, IExtensionDialogService, ICloseable
    {
        public LocEditWindowControl()
        {
            this.InitializeComponent();

            this.DataContext = new MainControlViewModel(this);
        }

        public void ShowDialog(DialogData dialogType, Action<DialogResult> onClosed = null)
        {
            var dialog = new DialogWindow(dialogType, this, onClosed);
            // The control stays disabled while the dialog is open; IsEnabled returns to true only
            // through DialogClosed.
            this.IsEnabled = false;
            dialog.Show();
        }

        public DialogResult ShowDialog(DialogData dialogType)
        {
            var dialog = new DialogWindow(dialogType);
            // Blocks until the dialog window closes, then reads its result.
            dialog.ShowDialog();

            return dialog.GetResult();
        }

        public void CloseAndSave()
        {
            var model = this.DataContext as ICloseable;

            if (model != null)
            {
                model.CloseAndSave();
            }
        }

        public void DialogClosed()
        {
            this.IsEnabled = true;
        }

        private void UCTranslationSearchTabData_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
