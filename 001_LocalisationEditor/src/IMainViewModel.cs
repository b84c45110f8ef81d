/*
 * Main view model operations: the selected tab index, and checks for a primary resource file that
 * disable tabs when none is found.
 */
using LocalisationEditor.LocalisationEditorDialog;

namespace LocalisationEditor
{
    public interface IMainViewModel
    {
        int SelectedTabIndex { get; set; }
        bool CheckIfResourceFilesExist();
        bool CheckFilesAndDisableTabs();
        
    }
}
