/*
 * Extends the base settings view model with options that tie the editor to the open solution. Each
 * option property keeps a local field and writes the same value into the shared settings object,
 * so the settings always match the screen. Turning on automatic solution resource checking asks
 * for confirmation and, if accepted, deletes all file groups. Turning on automatic replacement
 * loads every resource file found in the solution without asking the user. Later edits to the file
 * collection refresh the blacklist and primary-file lists from the settings' resource files.
 */
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace LocEditExten
{
    internal class SettingsViewModel : LocalisationEditor.SettingsViewModel
    {   
        private string m_searchFileExtensionPattern = "";
        private IExtensionDialogService m_extensionDialogService;
        private IFileBlacklister m_fileBlackLister;
        private ISolutionPrimaryFileLister m_solutionPrimaryFileLister;
        private bool m_deleteSolutionCheck;
        private bool m_showKeyNotFoundResults;
        private bool m_checkSolutionResourceFilesAutomatically;
        private bool m_documentKeySearchOnlyPrimary;
        private bool m_fileGroupButtonEnabled;
        private bool m_startup = true;

        private bool m_AutomaticallyReplaceWithSolutionFiles;
        private bool m_automaticallyReplaceNotEnabled;

        /// <summary>
        /// These three setters update the backing field and then copy the value into m_settings;
        /// ShowKeyNotFoundResults is stored under the settings name ShowNotFoundTranslations.
        /// </summary>
        public string SearchFileExtensionPattern { get { return m_searchFileExtensionPattern; } set { SetAndRaise(ref m_searchFileExtensionPattern, value); m_settings.SearchFileExtensionPattern = value; } }
        public bool DeleteSolutionCheck { get { return m_deleteSolutionCheck; } set { SetAndRaise(ref m_deleteSolutionCheck, value); m_settings.DeleteSolutionCheck = value; } }
        public bool ShowKeyNotFoundResults { get { return m_showKeyNotFoundResults; } set { SetAndRaise(ref m_showKeyNotFoundResults, value); m_settings.ShowNotFoundTranslations = value; } }

        public bool CheckSolutionResourceFilesAutomatically
        {
            get
            {
                return m_checkSolutionResourceFilesAutomatically;
            }
            set 
            {
                // File group buttons are enabled only while automatic checking is off, because
                // automatic mode manages the groups itself.
                SetAndRaise(ref m_checkSolutionResourceFilesAutomatically, value);
                FileGroupButtonsEnabled = !value;
                m_settings.CheckSolutionResourceFilesAutomatically = value;
                // m_startup starts true, so the first assignment never prompts, whatever its
                // value, and it only clears the flag; only a later assignment of true opens the
                // confirmation dialog.
                if (value && !m_startup)
                {
                    ConfirmAutoSolution();
                }
                else
                {
                    m_startup = false;
                }

                // Turning automatic checking off also forces automatic replacement off, and that
                // setter writes false into m_settings as well.
                if (!value)
                {
                    AutomaticallyReplaceWithSolutionFiles = false;                    
                }
            }
        }

        public bool DocumentKeySearchOnlyPrimary
        {
            get
            {
                return m_documentKeySearchOnlyPrimary;
            }
            set
            {
                SetAndRaise(ref m_documentKeySearchOnlyPrimary, value);
                m_settings.DocumentKeySearchOnlyPrimary = value;
            }
        }

        public bool FileGroupButtonsEnabled
        {
            get
            {
                return m_fileGroupButtonEnabled;
            }
            set
            {
                 SetAndRaise(ref m_fileGroupButtonEnabled, value);
            }
        }

        #region Location manipulations

        public bool AutomaticallyReplaceWithSolutionFiles
        {
            get
            {
                return m_AutomaticallyReplaceWithSolutionFiles;
            }

            set
            {
                // InitAutomaticallyReplaceFiles runs on every assignment, true or false, and does
                // work only when a solution is open.
                SetAndRaise(ref m_AutomaticallyReplaceWithSolutionFiles, value);
                m_settings.AutomaticallyReplaceWithSolutionFiles = value;
                AutomaticallyReplaceNotEnabled = !value;
                InitAutomaticallyReplaceFiles();
            }
        }

        public bool AutomaticallyReplaceNotEnabled
        {
            get
            {
                // The getter is derived from the replace flag, not from
                // m_automaticallyReplaceNotEnabled; the setter's field is written only so that
                // SetAndRaise can send the change notification.
                return !m_AutomaticallyReplaceWithSolutionFiles;
            }
            set
            {
                SetAndRaise(ref m_automaticallyReplaceNotEnabled, value);
            }
        }

        #endregion

        /// <summary>
        /// The dialog service is passed to the base and also kept here as the extension type,
        /// because ConfirmAutoSolution and AddAllFilesAction use its callback form of ShowDialog;
        /// the blacklister and primary-file lister default to null.
        /// </summary>
        public SettingsViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolders, IExtensionDialogService dialogService, int tabIndex, object parentVM = null, IFileBlacklister blacklister = null, ISolutionPrimaryFileLister solutionPrimaryFileLister = null) : base(settings, dataHolders, dialogService, tabIndex, parentVM)
        {
            BindToSolutionCommand = DelegateCommand.Create(BindToSolutionAction);
            FileGroupButtonsEnabled = !CheckSolutionResourceFilesAutomatically;
            m_extensionDialogService = dialogService;
            m_fileBlackLister = blacklister;
            m_solutionPrimaryFileLister = solutionPrimaryFileLister;
        }

        public void ConfirmAutoSolution()
        {
            DialogData data = new DialogData()
            {
                DialogText = "Are you sure you want to use automatic resource files check? All your groups will be deleted.",
                IsDeclinable = true
            };

            // The answer arrives in the callback: accepting clears every file group and creates
            // the default one, and declining sets automatic checking back to false, which
            // re-enables the group buttons and turns replacement off.
            m_extensionDialogService.ShowDialog(data, (result) =>
            {
                if (result.Accepted)
                {
                    m_messageBoxVM.ShowHelpMessage("Automatic resourcefiles check is now enabled.");

                    FileGroupVM.FileGroups.Clear();
                    FileGroupVM.SetDefaultGroup();
                }
                else
                {
                    CheckSolutionResourceFilesAutomatically = false;
                }
            });
        }

        /// <summary>
        /// After the base handling, and only when automatic replacement is on and a solution is
        /// open, the blacklist and primary-file list are rebuilt from the current resource files;
        /// errors are shown, not thrown.
        /// </summary>
        public override void CollectionChanged()
        {
            base.CollectionChanged();
            if (m_settings.AutomaticallyReplaceWithSolutionFiles && VsServiceHandler.Instance.IsSolutionOpen())
            {
                try
                {
                    m_fileBlackLister.UpdateList(m_settings.ResourceFiles);
                    m_solutionPrimaryFileLister.UpdateList(m_settings.ResourceFiles);
                }
                catch (LocalisationEditorException exception)
                {
                    m_messageBoxVM.ShowErrorMessage(exception);
                }
            }
        }

        #region Action protected

        protected override void AddAllFilesAction()
        {
            Logger.Log("Extension: AddAllFilesAction: Started searching for all resource files.");

            try
            {
                // A null result means no resource files were found, so a plain message dialog with
                // no callback is shown.
                string[] items = VsServiceHandler.Instance.GetAllSolutionResourceFilePaths();

                if (items == null)
                    m_extensionDialogService.ShowDialog(new DialogData() { DialogText = "No files found!" }, null);
                else
                {
                    if (m_settings.AutomaticallyReplaceWithSolutionFiles)
                    {
                        // In automatic replacement mode the settings' resource files are replaced
                        // by every solution file found, without asking the user.
                        SettingsHelper.ReplaceFiles(items, m_settings, true);
                    }
                    else
                    {
                        m_extensionDialogService.ShowDialog(new DialogData()
                        {
                            DialogText = "Please choose the localisation resource files you wish to add",
                            InputStrings = items,
                            SelectableStrings = true
                        }, (result) =>
                        {
                            // The selection callback may run after the outer try has ended, so it
                            // catches its own errors; a null selection is reported as an error and
                            // nothing is added.
                            if (result.SelectedStrings == null)
                            {
                                m_messageBoxVM.ShowErrorMessage("No filespaths selected.");
                            }
                            else
                            {
                                try
                                {
                                    SettingsHelper.AddFiles(result.SelectedStrings, m_settings, false);
                                    Logger.Log("New localisation resource files were added from solution!");
                                }
                                catch (LocalisationEditorException exception)
                                {
                                    m_messageBoxVM.ShowErrorMessage(exception);
                                }
                            }
                        });
                    }
                }
                // This runs even when no files were found, and marks blacklisted entries that are
                // not in the current resource files as unused.
                if (m_settings.AutomaticallyReplaceWithSolutionFiles)
                {
                    m_fileBlackLister.SetBlackListedNotInUse(m_settings.ResourceFiles);
                }
            }
            catch (LocalisationEditorException exception)
            {
                m_messageBoxVM.ShowErrorMessage(exception);
            }
        }

        #endregion

        #region Private methods

        private void InitAutomaticallyReplaceFiles()
        {
            // Loading is skipped when no host service provider is set or no solution is open, so
            // assigning the flag outside the IDE does not search.
            if (VsServiceHandler.Instance.HostServiceProvider != null && VsServiceHandler.Instance.IsSolutionOpen())
            {
                AddAllFilesAction();
            }
        }

        #endregion

        protected override void InitHandler()
        {
            // Replaces the base handler with the extension handler, built over the same settings
            // object.
            m_handler = new ExtensionSettingsHandler(m_settings);
        }

        protected override void InitSettings()
        {
            base.InitSettings();
            SearchFileExtensionPattern = m_settings.SearchFileExtensionPattern;
            ShowKeyNotFoundResults = m_settings.ShowNotFoundTranslations;
            CheckSolutionResourceFilesAutomatically = m_settings.CheckSolutionResourceFilesAutomatically;
            DocumentKeySearchOnlyPrimary = m_settings.DocumentKeySearchOnlyPrimary;
            DeleteSolutionCheck = m_settings.DeleteSolutionCheck;
            AutomaticallyReplaceWithSolutionFiles = m_settings.AutomaticallyReplaceWithSolutionFiles;
        }

        //Start of extension settings commands
        protected void SetAutomaticReplacement(bool value)
        {

        }
        protected void BindToSolutionAction()
        {
            VsServiceHandler currentService = VsServiceHandler.Instance;
            // GetSolutionPath is called again for each test and for the binding, and an empty or
            // null path stops the action before the active group is changed.
            if (currentService.GetSolutionPath() == string.Empty || currentService.GetSolutionPath() == null)
            {
                m_messageBoxVM.ShowErrorMessage("No solution open!");
                return;
            }

            // Only the active file group is bound; the stored path is the solution path read at
            // the moment of binding.
            FileGroupVM.ActiveFileGroup.SolutionBindingPath = currentService.GetSolutionPath();
            m_messageBoxVM.ShowHelpMessage("This group was bound to solution \"" + FileGroupVM.ActiveFileGroup.SolutionBindingPath + "\"");
        }
    }
}
