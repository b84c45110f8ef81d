/*
 * View model for the settings tab: it manages the list of resource files, file groups and their
 * primary file, and the search limits, and reports each outcome through the shared message box
 * view model. File picking, name checks and duplicate handling are delegated to SettingsHandler;
 * group storage and the active group to FileGroupViewModel; confirmations to the dialog service;
 * and enabling or disabling the other tabs to the main window view model. CollectionChanged,
 * called from the view after each grid edit, enforces the rules that exactly one file is primary
 * and that it is in search use, switching to the default group when the selection no longer
 * matches the active group. The settings object is shared, so changes here reach the other tabs.
 */
namespace LocalisationEditor
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    public class SettingsViewModel : NotificationObject, ITabViewModel
    {
        #region Fields
        /// <summary>
        /// Name of the temporary group; when it is active, the messages invite the user to save the
        /// selection as a new group.
        /// </summary>
        public const string TempGroupName = FileGroupHandler.TempGroupName;
        private const string AddAllFilesMessage = "Please select the directory from which you wish to start the search for all .resx files. Then you can choose which files from all subdirectories you wish to add to the localisation editor.";
        private const string ChooseFilesMessage = "Please select the files you would like to add to the localisation editor and then click Accept";
        protected LocalisationEditor.LocalisationEditorDialog.IDialogService m_dialogService;

        protected LocalisationEditorSettings m_settings;

        protected SettingsHandler m_handler;
        protected MessageBoxViewModel m_messageBoxVM;
        private MainWindowViewModel m_parentVM;

        /// <summary>
        /// Default text in the add group popup, restored after each successful add.
        /// </summary>
        private string m_groupName = "Group Name";
        private string m_confirmGroupDeleteText;

        private int m_searchHistoryLength;
        private int m_searchResultlistLength;

        private bool m_showAddGroupPopUp;
        #endregion Fields

        #region Properties
        public string GroupName
        {
            get
            {
                return m_groupName;
            }
            set
            {
                SetAndRaise(ref m_groupName, value, "GroupName");
            }
        }

        public string ConfirmGroupDeleteText
        {
            get
            {
                return m_confirmGroupDeleteText;
            }
            set
            {
                SetAndRaise(ref m_confirmGroupDeleteText, value, "ConfirmGroupDeleteText");
            }
        }

        public int SearchHistoryLength
        {
            get
            {
                return m_searchHistoryLength;
            }
            set
            {
                // The setter writes through to the settings without raising a change notification.
                m_searchHistoryLength = value;
                m_settings.SearchHistoryLength = value;
            }
        }

        public int SearchResultListLength
        {
            get
            {
                return m_searchResultlistLength;
            }
            set
            {
                m_searchResultlistLength = value;
                m_settings.SearchResultListLength = value;
            }
        }

        public bool ShowAddGroupPopUp
        {
            get
            {
                return m_showAddGroupPopUp;
            }
            set
            {
                SetAndRaise(ref m_showAddGroupPopUp, value, "ShowAddGroupPopUp");
            }
        }

        public LocalisationEditorFileInfo SelectedFile { get; set; }

        public FileGroupViewModel FileGroupVM { get; set; }

        public ObservableCollection<LocalisationEditorFileInfo> ResourceFiles { get; set; }

        public IDelegateCommand AddGroupCommand { get; private set; }

        public IDelegateCommand DeleteGroupCommand { get; private set; }

        public IDelegateCommand AddNewFileCommand { get; private set; }

        public IDelegateCommand AcceptAddingCommand { get; private set; }

        public IDelegateCommand DeclineAddingCommand { get; private set; }

        public IDelegateCommand AddAllFilesCommand { get; private set; }

        public IDelegateCommand RemoveSelectedFileCommand { get; private set; }

        public IDelegateCommand RemoveAllFilesCommand { get; private set; }

        public IDelegateCommand BindToSolutionCommand { get; protected set; }

        public IDelegateCommand CheckDuplicateKeysCommand { get; private set; }

        public IDelegateCommand DeleteDuplicateKeysCommand { get; private set; }

        public bool TabEnabled { get; set; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// dataHolder must hold the message box view model at position 1 and the file group view
        /// model at position 2. The file group view model is told to call FileGroupComboBoxChanged
        /// for this tab index when the group combo box changes; registering the same tab index
        /// twice makes Dictionary.Add throw.
        /// </summary>
        public SettingsViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolder, LocalisationEditor.LocalisationEditorDialog.IDialogService dialogService, int tabIndex, object parentVM = null)
        {
            m_messageBoxVM = dataHolder.ElementAt(1) as MessageBoxViewModel;

            var fileGroupVM = dataHolder.ElementAt(2) as FileGroupViewModel;

            if (fileGroupVM != null)
            {
                FileGroupVM = fileGroupVM;
                FileGroupVM.ComboBoxItemChangedUpdateDict.Add(tabIndex, FileGroupComboBoxChanged);
            }

            m_parentVM = parentVM as MainWindowViewModel;

            m_dialogService = dialogService;
            m_settings = settings;

            // Settings are copied into the length properties before the handler is built; both
            // only need m_settings, which is set just above.
            InitSettings();
            InitHandler();

            if (m_settings.ResourceFiles != null)
            {
                // When the settings have no list, ResourceFiles stays null, and Activated treats
                // that like an empty list.
                ResourceFiles = m_settings.ResourceFiles;
            }

            AddGroupCommand = DelegateCommand.Create(AddGroupAction);
            DeleteGroupCommand = DelegateCommand.Create(DeleteGroupAction);
            AddNewFileCommand = DelegateCommand.Create(AddNewFileAction);
            AcceptAddingCommand = DelegateCommand.Create(AcceptAddingAction);
            DeclineAddingCommand = DelegateCommand.Create(DeclineAddingAction);
            AddAllFilesCommand = DelegateCommand.Create(AddAllFilesAction);
            RemoveAllFilesCommand = DelegateCommand.Create(RemoveAllFilesAction);
            RemoveSelectedFileCommand = DelegateCommand.Create(RemoveSelectedFileAction);
            CheckDuplicateKeysCommand = DelegateCommand.Create(CheckDuplicateKeysAction);
            DeleteDuplicateKeysCommand = DelegateCommand.Create(DeleteDuplicateKeysAction);
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Counts the files flagged as primary, which after a single checkbox edit is normally 0, 1
        /// or 2, and reacts to each case. Any count other than 0 or 2, including 3 or more, takes
        /// the final branch.
        /// </summary>
        public virtual void CollectionChanged()
        {
            var fallBackToDefaultGroup = false;
            var primaryFile = SettingsHelper.GetPrimary(m_settings);
            var groupCount = FileGroupVM.GetGroupFileCount(FileGroupVM.ActiveFileGroup);
            var inUseCount = SettingsHelper.GetInUseCount(m_settings);
            var primaryCount = 0;

            foreach (var item in m_settings.ResourceFiles)
            {
                if (item.PrimarySearchFile)
                {
                    primaryCount++;
                }
            }

            // The user unticked the only primary, so the active group's primary is ticked again
            // and an error is shown.
            if (primaryCount == 0)
            {
                if (FileGroupVM.ActiveFileGroup.PrimaryFile != null)
                {
                    FileGroupVM.ActiveFileGroup.PrimaryFile.PrimarySearchFile = true;
                }

                m_messageBoxVM.ShowErrorMessage("Primary file must be in use!");
            }
            else if (primaryCount == 2)
            {
                // Overrides last selected primary
                if (FileGroupVM.ActiveFileGroup.PrimaryFile != null)
                {
                    // A second primary was ticked, so the flag on the group's current primary is
                    // cleared first, which is why the lookup below is repeated instead of reusing
                    // the value read at the top.
                    FileGroupVM.ActiveFileGroup.PrimaryFile.PrimarySearchFile = false;
                }

                var newPrimary = SettingsHelper.GetPrimary(m_settings);

                // A new primary that is not in search use is put in use, and since the selection
                // no longer matches the active group, the default group is chosen; otherwise it
                // simply becomes the active group's primary.
                if (newPrimary.InSearchUse == false)
                {
                    newPrimary.InSearchUse = true;
                    newPrimary.PrimarySearchFile = true;
                    m_messageBoxVM.ShowHelpMessage("Primary file set to " + SettingsHelper.GetPrimary(m_settings).FileName + "!");
                    fallBackToDefaultGroup = true;
                }
                else
                {
                    FileGroupVM.ActiveFileGroup.PrimaryFile = newPrimary;
                    newPrimary.PrimarySearchFile = true;
                    m_messageBoxVM.ShowHelpMessage("Primary file set to " + SettingsHelper.GetPrimary(m_settings).FileName + "!");
                }
            }
            else
            {
                m_messageBoxVM.IsPriorityMessageShowing = false;

                if (primaryFile.InSearchUse)
                {
                    // When the number of files in use differs from the file count of the active
                    // group, the selection is no longer that group, so the default group takes
                    // over.
                    if (inUseCount != groupCount)
                    {
                        fallBackToDefaultGroup = true;
                    }
                    else
                    {
                        m_messageBoxVM.ShowHelpMessage("Primary file set to " + primaryFile.FileName + "!");
                        FileGroupVM.ActiveFileGroup.PrimaryFile = primaryFile;
                    }
                }
                else
                {
                    // A primary file is always forced into search use. If the group had no primary
                    // yet, the default group takes over; otherwise the user is told the primary
                    // must be in use.
                    primaryFile.InSearchUse = true;

                    if (FileGroupVM.ActiveFileGroup.PrimaryFile == null)
                    {
                        m_messageBoxVM.ShowHelpMessage("Primary file set to " + primaryFile.FileName + "!");
                        fallBackToDefaultGroup = true;
                    }
                    else
                    {
                        m_messageBoxVM.ShowErrorMessage("Primary file must be in use!");
                    }
                }

                // Tabs are enabled on this path, even when an error message was just shown.
                m_parentVM.SetTabsEnabled(true);
            }

            if (fallBackToDefaultGroup)
            {
                FileGroupVM.SetDefaultGroup();
            }
        }

        /// <summary>
        /// Called through the file group view model's callback map when the group combo box
        /// changes; does nothing while no group is active.
        /// </summary>
        public void FileGroupComboBoxChanged()
        {
            if (FileGroupVM.ActiveFileGroup != null)
            {
                SetActiveGroup();
                m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" is now active.");
            }
        }

        public void Activated()
        {
            // A null or empty file list gets the setup hint as a priority message and no group
            // message.
            if (ResourceFiles == null || ResourceFiles.Count == 0)
            {
                Logger.Log("SettingsViewModel: \"Settings\"-tab set to active");
                m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
            }
            else if (FileGroupVM.ActiveFileGroup != null)
            {
                if (FileGroupVM.ActiveFileGroup.GroupName == TempGroupName)
                {
                    m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" is now active. You can create a new group out of these selected files");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" is now active. You can now search keys or translations.");
                }
            }
        }

        public void SaveWhenClosed()
        {
        }

        /// <summary>
        /// The primary file is skipped, so clearing all selections still leaves it in use.
        /// </summary>
        public void SetAllItemsSelection(bool value)
        {
            foreach (var item in m_settings.ResourceFiles)
            {
                if (item.PrimarySearchFile == false)
                {
                    item.InSearchUse = value;
                }
            }
        }

        protected void AddNewFileAction()
        {
            try
            {
                // Throws when the dialog is cancelled, so the success messages below only follow a
                // real add.
                m_handler.ChooseNewFiles();

                // The reminder is added while no file is in search use yet.
                if (m_handler.IsInUseListEmpty())
                {
                    m_messageBoxVM.ShowHelpMessage("New files added successfully! Remember to set the wanted files in use and set the primary file!");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage("New files added successfully!");
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
        }

        protected virtual void DeleteDuplicateKeysAction()
        {
            // The returned text, a count or a no-duplicates message, is shown in a dialog with no
            // decline option.
            var result = m_handler.DeleteDuplicates();
            m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = result, IsDeclinable = false });
        }

        protected virtual void AddAllFilesAction()
        {
            var directory = m_handler.SetFileDirectory(AddAllFilesMessage);

            // SetFileDirectory returns an empty string when the folder dialog is cancelled, so
            // this also covers cancelling.
            if (directory == null || directory == string.Empty)
            {
                m_messageBoxVM.ShowErrorMessage("Chosen directory is not valid!");
                return;
            }

            try
            {
                // Offers every file matching strings*.resx in the folder and its subdirectories as
                // selectable entries.
                var selectionDialog = m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = ChooseFilesMessage, IsDeclinable = true, InputStrings = LocalisationEditorFileInfoHelper.GetFilesInAllDirectories(directory, "strings*.resx"), SelectableStrings = true });

                // A null result is reported as an error; a declined dialog means no change; a null
                // selection is reported as no files chosen; only an accepted dialog adds files;
                // any other outcome also means no change.
                if (selectionDialog != null)
                {
                    if (selectionDialog.Declined)
                    {
                        m_messageBoxVM.ShowHelpMessage("No changes were made");
                    }
                    else if (selectionDialog.SelectedStrings == null)
                    {
                        m_messageBoxVM.ShowErrorMessage("No files were chosen");
                    }
                    else if (selectionDialog.Accepted)
                    {
                        SettingsHelper.AddFiles(selectionDialog.SelectedStrings, m_settings, false);

                        if (m_handler.IsInUseListEmpty())
                        {
                            m_messageBoxVM.ShowHelpMessage("All files added successfully! Remember to set the files you want in use and set the primary file!");
                        }
                        else
                        {
                            m_messageBoxVM.ShowHelpMessage("All files added successfully!");
                        }
                    }
                    else
                    {
                        m_messageBoxVM.ShowHelpMessage("No changes were made");
                    }
                }
                else
                {
                    m_messageBoxVM.ShowErrorMessage("Something went wrong with adding all files");
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
        }

        protected virtual void InitSettings()
        {
            // Assigning through the properties writes the same values back to the settings, which
            // leaves them unchanged.
            SearchHistoryLength = m_settings.SearchHistoryLength;
            SearchResultListLength = m_settings.SearchResultListLength;
        }

        /// <summary>
        /// Virtual, so a derived class can supply a different handler.
        /// </summary>
        protected virtual void InitHandler()
        {
            m_handler = new SettingsHandler(m_settings);
        }

        protected void AddGroupAction()
        {
            ShowAddGroupPopUp = true;
        }

        protected void AcceptAddingAction()
        {
            try
            {
                // Its result is discarded, so only an exception from this call can stop the add;
                // the catch below shows it.
                FileGroupVM.IsNameAlreadyInUse(GroupName);

                // On success the popup closes and the name resets; on an illegal name the popup
                // stays open with an error.
                if (m_handler.HasIllegalCharacters(GroupName) == false)
                {
                    FileGroupVM.AddNewGroup(GroupName);
                    m_messageBoxVM.ShowHelpMessage("Group \"" + GroupName + "\" was created successfully and it is now active");

                    ShowAddGroupPopUp = false;
                    GroupName = "Group Name";
                    Logger.Log("SettingsViewModel: Adding group successful");
                }
                else
                {
                    throw new LocalisationEditorException("Groupname \"" + GroupName + "\" contains illegal characters", false);
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
        }

        protected void DeclineAddingAction()
        {
            ShowAddGroupPopUp = false;
            Logger.Log("SettingsViewModel: Adding group cancelled");
        }

        /// <summary>
        /// Tabs are enabled only while the active group has a primary file; without one the setup
        /// hint is shown as a priority message.
        /// </summary>
        protected void SetActiveGroup()
        {
            FileGroupVM.SetActiveGroup(FileGroupVM.ActiveFileGroup);

            if (FileGroupVM.ActiveFileGroup.PrimaryFile != null)
            {
                m_parentVM.SetTabsEnabled(true);
            }
            else
            {
                m_parentVM.SetTabsEnabled(false);
                m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
            }

            if (FileGroupVM.ActiveFileGroup.GroupName == TempGroupName)
            {
                m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" is now active. You can create a new group out of these selected files");
            }
            else
            {
                m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" is now active");
            }

            Logger.Log("SettingsViewModel: Active group set");
        }

        protected void DeleteGroupAction()
        {
            // Asks before deleting the active group; nothing changes unless the dialog is
            // accepted.
            var selectionDialog = m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = "Are you sure you want to delete group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\"", IsDeclinable = true });

            if (selectionDialog.Accepted)
            {
                FileGroupVM.DeleteGroup();

                // With no groups left the tabs are disabled and the default group is set up;
                // otherwise the message names the group that became active.
                if (FileGroupVM.FileGroups.Count == 0)
                {
                    m_parentVM.SetTabsEnabled(false);
                    FileGroupVM.SetDefaultGroup();
                    m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
                }
                else if (FileGroupVM.ActiveFileGroup.GroupName == TempGroupName)
                {
                    m_messageBoxVM.ShowHelpMessage("Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" set as active.");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage("Deletion successful! Group \"" + FileGroupVM.ActiveFileGroup.GroupName + "\" set as active.");
                }
            }
        }

        protected void RemoveAllFilesAction()
        {
            // Does nothing when there are no files, so no dialog appears.
            if (m_settings.ResourceFiles.Count > 0)
            {
                var selectionDialog = m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = "Are you sure you want to remove all resource files from this extension?\r\nAll groups will also be removed.\r\n\r\nThe files will not be removed from your computer.", IsDeclinable = true });

                if (selectionDialog.Accepted)
                {
                    // Clears the file list and all groups from the settings only; the files on
                    // disk are not touched.
                    m_settings.ResourceFiles.Clear();
                    FileGroupVM.ClearFileGroups();
                    m_parentVM.SetTabsEnabled(false);
                    m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
                }
            }
        }

        protected void RemoveSelectedFileAction()
        {
            // A file that is primary in no group is just removed; one that is primary somewhere
            // also removes every group using it as primary, after a separate confirmation.
            if (SelectedFile != null)
            {
                if (!FileGroupVM.IsFilePrimaryInGroup(SelectedFile))
                {
                    var selectionDialog = m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = "Are you sure you want to remove file\r\n\"" + SelectedFile.FileName + "\"\r\nfrom this extension?\r\nThe file will not be removed from your computer.", IsDeclinable = true });

                    if (selectionDialog.Accepted)
                    {
                        foreach (LocalisationEditorFileInfo resourceFile in ResourceFiles)
                        {
                            // Files are matched by path, not by object, so an equal path removes
                            // the listed entry.
                            if (SelectedFile.FilePath == resourceFile.FilePath)
                            {
                                Logger.Log("SettingsViewModel: " + resourceFile.FileName + " removed");
                                m_messageBoxVM.ShowHelpMessage("File " + resourceFile.FileName + " Removed!");
                                FileGroupVM.RemoveFromGroups(SelectedFile);
                                ResourceFiles.Remove(resourceFile);
                                // Leaving the loop right after Remove is needed, because
                                // continuing to enumerate a changed ObservableCollection throws
                                // InvalidOperationException.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var selectionDialog = m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = "The file is set as primary in a group, if you remove it, the group(s) will also be removed.", IsDeclinable = true });

                    if (selectionDialog.Accepted)
                    {
                        FileGroupVM.RemoveGroupsWithGivenPrimary(SelectedFile);

                        foreach (LocalisationEditorFileInfo resourceFile in ResourceFiles)
                        {
                            if (SelectedFile.FilePath == resourceFile.FilePath)
                            {
                                Logger.Log("SettingsViewModel: " + resourceFile.FileName + " removed");
                                m_messageBoxVM.ShowHelpMessage("File " + resourceFile.FileName + " Removed!");
                                FileGroupVM.RemoveFromGroups(SelectedFile);
                                ResourceFiles.Remove(resourceFile);
                                break;
                            }
                        }

                        // After the groups are removed, the first remaining group becomes active,
                        // or the default group when none remain.
                        if (FileGroupVM.FileGroups.Count > 0)
                        {
                            FileGroupVM.ActiveFileGroup = FileGroupVM.FileGroups.ElementAt(0);
                        }
                        else
                        {
                            FileGroupVM.SetDefaultGroup();
                        }

                        // Tabs are disabled when the new active group has no primary file.
                        if (FileGroupVM.ActiveFileGroup != null && FileGroupVM.ActiveFileGroup.PrimaryFile == null)
                        {
                            m_parentVM.SetTabsEnabled(false);
                            m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
                        }
                    }
                }
            }
            else
            {
                m_messageBoxVM.ShowErrorMessage("Select a file before removing it");
            }

            // Runs on every path, even when nothing was selected or the dialog was declined: tabs
            // are disabled when the list is empty or the active group's primary is no longer
            // listed.
            if (ResourceFiles.Count == 0 || !ResourceFiles.Contains(FileGroupVM.ActiveFileGroup.PrimaryFile))
            {
                m_parentVM.SetTabsEnabled(false);
                m_messageBoxVM.ShowPriorityMessage("Please add files, select them in use and set a primary file");
            }
        }

        protected void CheckDuplicateKeysAction()
        {
            // Running the check also fills the handler's duplicate map, which a later
            // DeleteDuplicateKeysAction reuses.
            m_dialogService.ShowDialog(new LocalisationEditor.LocalisationEditorDialog.DialogData { DialogText = m_handler.CheckResourceFilesForDuplicateKeys() });
        }
        #endregion Methods
    }
}
