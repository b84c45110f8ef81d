/*
 * Data holder for one named set of resource files, with its primary file and an optional solution
 * binding path, kept in the groups file.
 */
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    public class FileGroup
    {
        public string GroupName { get; set; }
        public LocalisationEditorFileInfo PrimaryFile { get; set; }
        public ObservableCollection<LocalisationEditorFileInfo> GroupList { get; set; } = new ObservableCollection<LocalisationEditorFileInfo>();
        public string SolutionBindingPath { get; set; }
    }
}
