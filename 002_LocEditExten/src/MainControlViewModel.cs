/*
 * Builds the extension's main view model on top of the shared editor base. The constructor feeds
 * the given dialog service into logging, settings and file grouping, creates the blacklisting and
 * primary-file helpers over the data folder, then builds the sub and tab view models and hands the
 * shared objects to the VsServiceHandler singleton. Each tab change enables the search and
 * deletion tabs only when resource files exist; otherwise it forces the settings tab.
 */
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;

namespace LocEditExten
{
    public class MainControlViewModel : MainWindowViewModel
    {
        // Dialog service for extension
        private IExtensionDialogService m_extensionDialogService;

        // Black lister of files that have primary keys
        private IFileBlacklister m_fileBlackLister;

        // Searches the solution for primary files
        private ISolutionPrimaryFileLister m_solutionPrimaryFileLister;



        /// <summary>
        /// Constructor.
        /// </summary>
        public MainControlViewModel(IExtensionDialogService dialogService) : base()
        {
            // The same service is kept twice: the extension-typed field goes to the tabs, and the
            // base field is what InitSettings passes to SettingsProvider.
            m_extensionDialogService = dialogService;
            m_dialogService = dialogService;
            // Runs before anything that reads SettingsHelper.DataFolder, which the logger and both
            // file helpers below use.
            InitDataDirectory();
            Logger.SetDirectory(SettingsHelper.DataFolder);
            Logger.DialogService = dialogService;
            // Settings are loaded before FileGroupProvider and the tab view models, because both
            // take m_settings.
            InitSettings();
            m_fileGroupProvider = new FileGroupProvider(m_settings, dialogService);

            m_fileBlackLister = new FileBlackListingHandler(SettingsHelper.DataFolder);
            m_solutionPrimaryFileLister = new SolutionPrimaryFileHandler(SettingsHelper.DataFolder, this);

            // Sub view models come first, since each tab receives SubViewModels and
            // InitVsServiceHandler reads message box and file group entries from it.
            InitSubviewModels();
            InitTabViewModels();
            InitVsServiceHandler();
            // Called last, because it indexes TabViewModels and calls Activated on the selected
            // tab.
            OnTabChanged();
        }




        /// <summary>
        /// Enables/disables tabs
        /// </summary>
        /// <param name="tabEnabled">True if tabs 0-3 should be enabled; false if disabled.</param>
        public override void SetTabsEnabled(bool tabEnabled)
        {
            // Only the four working tabs are toggled, so the settings tab stays usable for
            // creating resource files.
            TabViewModels[(int)TabIndex.KeySearchTabIndex].TabEnabled = tabEnabled;
            TabViewModels[(int)TabIndex.TranslationSearchTabIndex].TabEnabled = tabEnabled;
            TabViewModels[(int)TabIndex.KeyDeletionTabIndex].TabEnabled = tabEnabled;
            TabViewModels[(int)TabIndex.DocumentSearchTabIndex].TabEnabled = tabEnabled;

            if (SubViewModels[(int)SubViewModelIndex.MessageBoxIndex] is MessageBoxViewModel messageBoxViewModel)
            {
                // The help message appears only when enabling, not when tabs are switched off.
                if (tabEnabled)
                    messageBoxViewModel.ShowHelpMessage("Tabs are now enabled! You can now search keys and translations!");
            }
        }

        /// <summary>
        /// Constructs the tab viewmodels and adds them to the TabViewModels list
        /// </summary>
        protected override void InitTabViewModels()
        {
            // Tabs are added in the same order as their TabIndex values, because lookups such as
            // TabViewModels[(int)TabIndex.KeySearchTabIndex] index by those values.
            TabViewModels = new System.Collections.ObjectModel.ObservableCollection<ITabViewModel>();
            TabViewModels.Add(new KeySearchViewModel(m_settings, SubViewModels, (int)TabIndex.KeySearchTabIndex, this));
            TabViewModels.Add(new TranslationSearchViewModel(m_settings, SubViewModels, m_extensionDialogService, (int)TabIndex.TranslationSearchTabIndex, this));
            TabViewModels.Add(new KeyDeletionViewModel(m_settings, SubViewModels, (int)TabIndex.KeyDeletionTabIndex, this));
            TabViewModels.Add(new DocumentKeySearchViewModel(m_settings, SubViewModels, (int)TabIndex.DocumentSearchTabIndex, this));
            TabViewModels.Add(new SettingsViewModel(m_settings, SubViewModels, m_extensionDialogService, (int)TabIndex.SettingsTabIndex, this, m_fileBlackLister, m_solutionPrimaryFileLister));
            Logger.Log("InitTabViewModel: Tab viewmodels constructed.");
        }

        /// <summary>
        /// Loads settings from settings file in data directory
        /// </summary>
        protected override void InitSettings()
        {
            m_settingsProvider = new SettingsProvider(m_dialogService);
            m_settings = m_settingsProvider.LoadSettings();
            Logger.Log("Settings loaded.");
        }

        protected override void OnTabChanged()
        {
            // Resource files don't exist yet
            if (!CheckIfResourceFilesExist())
            {
                // Without resource files, the selection is moved to settings before Activated is
                // called below, so settings is the tab that gets activated.
                SelectedTabIndex = (int)TabIndex.SettingsTabIndex;
                SetTabsEnabled(false);
            }
            else
            {
                SetTabsEnabled(true);
            }

            TabViewModels[SelectedTabIndex].Activated();
        }

        protected void InitVsServiceHandler()
        {
            // Shared objects are exposed through the singleton. MessageBox and FileGroupVM are
            // null if those sub view model slots hold other types.
            VsServiceHandler.Instance.MainViewModel = this;
            VsServiceHandler.Instance.DialogService = m_extensionDialogService;
            VsServiceHandler.Instance.MessageBox = SubViewModels[(int)SubViewModelIndex.MessageBoxIndex] as MessageBoxViewModel;
            VsServiceHandler.Instance.Settings = m_settings;
            VsServiceHandler.Instance.FileGroupVM = SubViewModels[(int)SubViewModelIndex.FileGroupIndex] as FileGroupViewModel;
            VsServiceHandler.Instance.FileBlackLister = m_fileBlackLister;
            VsServiceHandler.Instance.SolutionPrimaryFileLister = m_solutionPrimaryFileLister;
        }

    }
}
