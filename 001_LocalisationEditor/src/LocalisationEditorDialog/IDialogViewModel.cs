/*
 * What DialogWindow.GetResult reads from its DataContext: the result set by accept or decline.
 */
using System.Collections.ObjectModel;

namespace LocalisationEditor.LocalisationEditorDialog
{
    public interface IDialogViewModel 
    {
        DialogResult Result { get; set; }
        ObservableCollection<SelectableString> SelectedStringCollection { get; set; }
        
    }
}
