/*
 * Builds and coordinates the editor's main window. The constructor creates a data folder under the
 * user's application data, points the logger there, loads settings, builds the file group
 * provider, then the shared sub view models and the four tab view models, and finally runs the tab
 * check. Tabs and sub view models are reached by index through the TabIndex and SubViewModelIndex
 * enums, so the insertion order in the Init methods must match them. When no primary resource file
 * is found, the search and deletion tabs are disabled, and on a tab change the settings tab is
 * forced.
 */
using LocalisationEditor.LocalisationEditorDialog;
using System;
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    public class MainWindowViewModel  : NotificationObject , ICloseable , IMainViewModel
    {
        /// <summary>
        /// The leading backslash serves as the path separator, since InitDataDirectory joins this
        /// by plain string concatenation.
        /// </summary>
        private const string DataFolderName = @"\LocalisationEditorExtensionData";
        private IExitService m_exitService;

        public ObservableCollection<ITabViewModel> TabViewModels { get; set; }
        public ObservableCollection<Object> SubViewModels { get; set; }
       
        
        protected FileGroupProvider m_fileGroupProvider;
        protected LocalisationEditorSettings m_settings;
        protected IDialogService m_dialogService;
        protected SettingsProvider m_settingsProvider;
        private bool m_settingsLoadFailed;

        private int m_selectedTabIndex;
        /// <summary>
        /// Setting the same index does nothing. A new index is stored and raised before
        /// OnTabChanged, which may set the index again. For example, with no primary file and tab 0
        /// chosen, the setter stores 0, and OnTabChanged sets 3, whose nested call activates tab 3;
        /// the outer call then activates tab 3 again.
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return m_selectedTabIndex;
            }
            set
            {
                if(m_selectedTabIndex!= value)
                {
                    SetAndRaise(ref m_selectedTabIndex, value);
                    OnTabChanged();
                }
            }
        }

        /// <summary>
        /// Leaves every field unset; none of the init steps run.
        /// </summary>
        public MainWindowViewModel()
        {

        }

        public MainWindowViewModel(IDialogService dialogService , IExitService exitService)
        {

            // Order matters here. The folder must exist before the logger uses it, and settings
            // must be loaded before the provider reads them. The provider's groups are needed by
            // the file group sub view model, the tabs receive SubViewModels, and OnTabChanged
            // indexes TabViewModels.
            InitDataDirectory();
            Logger.SetDirectory(SettingsHelper.DataFolder);
            Logger.DialogService = dialogService;
            m_exitService = exitService;

            this.m_dialogService = dialogService;
            // If the user declines to continue after settings errors, the process exits inside
            // this call.
            InitSettings();
            m_fileGroupProvider = new FileGroupProvider(m_settings, dialogService);
            InitSubviewModels();

            InitTabViewModels();
            OnTabChanged();
        }

        /// <summary>
        /// Tabs save first, then settings, then the file groups taken from the FileGroupIndex slot.
        /// Settings and file groups are not saved when the settings could not be loaded, so the
        /// empty defaults in use don't replace them.
        /// </summary>
        public virtual void CloseAndSave()
        {
            foreach (var tabViewModel in TabViewModels)
            {
                tabViewModel.SaveWhenClosed();
            }
            if (m_settingsLoadFailed)
            {
                return;
            }
            m_settingsProvider.WriteSettings();
            m_fileGroupProvider.WriteFileGroups(SubViewModels[(int)SubViewModelIndex.FileGroupIndex]);

        }

        /// <summary>
        /// This never re-enables tabs; when a primary file exists it returns true without touching
        /// them.
        /// </summary>
        public bool CheckFilesAndDisableTabs()
        {
            if (!CheckIfResourceFilesExist())
            {
                SetTabsEnabled(false);
                return false;
            }
            return true;
        }

       
        /// <summary>
        /// The settings tab is left as it is. Because OnTabChanged enables tabs on every change
        /// while a primary file exists, the help message below is shown at each tab switch.
        /// </summary>
        public virtual void SetTabsEnabled(bool tabEnabled)
        {
            TabViewModels[(int)TabIndex.KeySearchTabIndex].TabEnabled = tabEnabled;
            TabViewModels[(int)TabIndex.TranslationSearchTabIndex].TabEnabled = tabEnabled;
            TabViewModels[(int)TabIndex.KeyDeletionTabIndex].TabEnabled = tabEnabled;

            var messageBoxViewModel = SubViewModels[(int)SubViewModelIndex.MessageBoxIndex] as MessageBoxViewModel;

            if (messageBoxViewModel != null)
            {
                if (tabEnabled)
                    messageBoxViewModel.ShowHelpMessage("Tabs are now enabled! You can now search keys and translations!");
            }
        }

        /// <summary>
        /// True only when SettingsHelper.GetPrimary finds something in the current settings.
        /// </summary>
        public bool CheckIfResourceFilesExist()
        {
            return SettingsHelper.GetPrimary(m_settings) != null;
        }

        /// <summary>
        /// Positions must match SubViewModelIndex (data holder 0, message box 1, file group 2), and
        /// the file group entry needs the provider built first.
        /// </summary>
        protected virtual void InitSubviewModels()
        {
            //Dont change the order.
            SubViewModels = new ObservableCollection<object>();
            SubViewModels.Add(new DataHolderSubViewModel());
            SubViewModels.Add(new MessageBoxViewModel());
            SubViewModels.Add(new FileGroupViewModel(m_fileGroupProvider.FileGroups, m_fileGroupProvider.ActiveGroup, m_settings, this));
        }

        /// <summary>
        /// Insertion order must follow TabIndex, since tabs are later looked up by those values;
        /// each tab also receives its own index.
        /// </summary>
        protected virtual void InitTabViewModels()
        {
            
            TabViewModels = new ObservableCollection<ITabViewModel>();
            TabViewModels.Add(new KeySearchViewModel(m_settings, SubViewModels, (int)TabIndex.KeySearchTabIndex));
            TabViewModels.Add(new TranslationSearchViewModel(m_settings, SubViewModels, m_dialogService, (int)TabIndex.TranslationSearchTabIndex, this));
            TabViewModels.Add(new KeyDeletionViewModel(m_settings, SubViewModels, (int)TabIndex.KeyDeletionTabIndex,this));
            TabViewModels.Add(new SettingsViewModel(m_settings, SubViewModels, m_dialogService, (int)TabIndex.SettingsTabIndex, this));
            
        }

        /// <summary>
        /// On a load exception, settings fall back to defaults and saving is switched off. In
        /// either case, if the provider collected errors, the user must accept to continue.
        /// </summary>
        protected virtual void InitSettings()
        {

            try
            {
                m_settingsProvider = new SettingsProvider(m_dialogService);
                m_settings = m_settingsProvider.LoadSettings();


            }
            catch (LocalisationEditorException e)
            {
                // A load failure is reported, and construction then continues with default settings.
                m_dialogService.ShowDialog(new DialogData { DialogText = e.Message + "\r\n\r\nYour resource files, filegroups and settings will not be saved." });
                m_settings = new LocalisationEditorSettings();
                m_settingsLoadFailed = true;
            }

            if (m_settingsProvider.ErrorList.Count != 0)
            {
               var text = m_settingsProvider.GetErrorsString();
                var result = m_dialogService.ShowDialog(new DialogData
                {
                    IsDeclinable = true ,
                    DialogText = text + " \r\n\r\nDO YOU WISH TO CONTINUE? THIS CAN AFFECT YOUR FILEGROUPS.",
                });

                // Anything but acceptance, including closing the dialog, leads to exit; with a
                // null exit service, construction simply continues.
                if (!result.Accepted)
                {
                    m_exitService?.EditorExit();
                }


            }

          
            // The handler is attached to whichever settings object ends up in use, so a change
            // that leaves no primary file disables the tabs at once; they are enabled again only
            // at the next tab change.
            m_settings.ResourceFiles.CollectionChanged += ResourceFiles_CollectionChanged;

        }

        private void ResourceFiles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(!CheckIfResourceFilesExist())
            {
                SetTabsEnabled(false);
            }
        }

        /// <summary>
        /// The selected tab's Activated runs on every call, after the enabled state has been set.
        /// </summary>
        protected virtual void OnTabChanged()
        {
            if(!CheckIfResourceFilesExist())
            {
                SelectedTabIndex = (int)TabIndex.SettingsTabIndex;
                SetTabsEnabled(false);
            }
            else
                SetTabsEnabled(true);

            TabViewModels[SelectedTabIndex].Activated();

        }

        
        /// <summary>
        /// This also sets the shared SettingsHelper.DataFolder that the constructor hands to the
        /// logger next, so it must run first.
        /// </summary>
        protected virtual void InitDataDirectory()
        {
            SettingsHelper.DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + DataFolderName;
            if (!System.IO.Directory.Exists(SettingsHelper.DataFolder))
            {
                System.IO.Directory.CreateDirectory(SettingsHelper.DataFolder);
            }
        }
    }

}
