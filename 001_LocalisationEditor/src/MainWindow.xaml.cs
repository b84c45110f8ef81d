using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using LocalisationEditor.LocalisationEditorDialog;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window , LocalisationEditorDialog.IDialogService , IExitService
    {
       
        public MainWindow()
        {
            InitializeComponent();
            // The window serves as both dialog service and exit service, so the view model can
            // show dialogs and close the window without holding a reference to it.
            DataContext = new MainWindowViewModel(this, this);
            this.Closing += OnClosing;
        }

        /// <summary>
        /// The view model asks for this while it is built in this window's constructor, before the
        /// window is shown, so the program ends here and nothing is saved.
        /// </summary>
        public void EditorExit()
        {
            System.Environment.Exit(0);
        }
        /// <summary>
        /// This runs on every close. Saving is skipped when DataContext is not a
        /// MainWindowViewModel.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var data = DataContext as MainWindowViewModel;
            if(data!= null)
                data.CloseAndSave();
        }

        /// <summary>
        /// Blocks until the dialog window closes, then returns the result its view model holds.
        /// </summary>
        public DialogResult ShowDialog(DialogData dialogType)
        {
            var dialog = new DialogWindow(dialogType);
            dialog.ShowDialog();
            return dialog.GetResult();
        }
    }
}
