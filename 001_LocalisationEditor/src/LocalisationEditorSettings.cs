using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;

namespace LocalisationEditor
{
    /// <summary>
    /// Options saved by SettingsProvider. A new settings file is written from these initial values,
    /// so changing a default also changes what new files contain.
    /// </summary>
    public class LocalisationEditorSettings
    {
        /// <summary>
        /// Saved as one path per line after the FilePaths key, with the primary file prefixed by
        /// '!'.
        /// </summary>
        public ObservableCollection<LocalisationEditorFileInfo> ResourceFiles { get; set; } = new ObservableCollection<LocalisationEditorFileInfo>();

        private ObservableCollection<INotifyPropertyChanged> m_fileListChangedListener = new ObservableCollection<INotifyPropertyChanged>();

        /// <summary>
        /// Saved under the file key KeySearchHistoryLength. The property name and the file key
        /// differ.
        /// </summary>
        public int SearchHistoryLength { get; set; } = 20;

        /// <summary>
        /// Saved under the file key KeySearchResultsLength.
        /// </summary>
        public int SearchResultListLength { get; set; } = 20;

        /// <summary>
        /// Default value. If always changed in settings must be changed also in SettingsProvider in writing new settings values.
        /// </summary>
        public string SearchFileExtensionPattern { get; set; } = "*.cs;*.csv;*.xaml";

        /// <summary>
        /// Show translations that don't exist in all .csv-files.
        /// </summary>
        public bool ShowNotFoundTranslations { get; set; } = true;

        public bool CheckSolutionResourceFilesAutomatically { get; set; }

        /// <summary>
        /// When finding localisation keys from the code search only primary resource file.
        /// </summary>
        public bool DocumentKeySearchOnlyPrimary { get; set; } = true;

        public bool DeleteSolutionCheck { get; set; }

        public bool AutomaticallyReplaceWithSolutionFiles { get; set; }
    }
}
