/*
 * Passes the settings, data holders, dialog service, tab index and optional parent straight to the
 * base translation search view model and adds no behaviour of its own.
 */
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;
using System.Collections.ObjectModel;

namespace LocEditExten
{
    internal class TranslationSearchViewModel : LocalisationEditor.TranslationSearchViewModel
    {
        public TranslationSearchViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolders, IDialogService dialogService, int tabIndex, object parentVM = null) : base(settings, dataHolders, dialogService, tabIndex, parentVM)
        {
            
        }
    }
}
