using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace LocalisationEditor
{
    public partial class SettingsViewModel : NotificationObject, ITabViewModel
    {
        private const string NoDuplicates = "No duplicate keys found in files. \r\nMoving on to other settings";
        private const string ConfirmDeleteDuplicates = "Are you sure you want to delete all duplicate keys from all resource files?";
        private const string ConfirmDeleteButtonText = "Delete them";

        MessageBoxViewModel m_messageBoxVM;
        SettingsHandler m_handler;
        HistoryHandler m_historyHandler;
        MainWindowViewModel m_parentViewModel;
        LocalisationEditorSettings m_settings;
        private DataHolderSubViewModel m_dataHolderVM;
        private FileGroupViewModel m_fileGroupVM;
        private string m_settingsTabMessage;
        private bool m_isRemoveSelectedButtonActive = false;
        private bool m_hasDuplicates = false;
        private string m_groupName;
        private int m_maxSearchHistoryLength;
        private int m_maxResultLength;
        private bool m_tabsEnabled;
        private string m_newBaseLanguage;
        private List<string> m_languageList;
        private bool m_isDataFolderSet;
        private bool m_showPopup;
        private bool m_showMessage;
        private string m_popupMessage;
        private string m_popupAnswerButtonText;
        private string m_popupDeclineButtonText;
        private ObservableCollection<string> m_confirmationCollection = new ObservableCollection<string>();

        public string SettingsTabMessage
        {
            get { return m_settingsTabMessage; }
            set { SetAndRaise(ref m_settingsTabMessage, value); }
        }

        /// Did delete button need to be active.
        /// Returns true if files in collection have files in use.
        /// Returns false if all files are unused or collection is empty.
        public bool IsRemoveSelectedButtonActive
        {
            get { return m_isRemoveSelectedButtonActive; }
            set { SetAndRaise(ref m_isRemoveSelectedButtonActive, value); }
        }

        public bool HasDuplicates
        {
            get { return m_hasDuplicates; }
            set { SetAndRaise(ref m_hasDuplicates, value); }
        }

        public string GroupName
        {
            get { return m_groupName; }
            set { SetAndRaise(ref m_groupName, value); }
        }

        public int MaxSearchHistoryLength
        {
            get { return m_maxSearchHistoryLength; }
            set { SetAndRaise(ref m_maxSearchHistoryLength, value); }
        }

        public int MaxResultLength
        {
            get { return m_maxResultLength; }
            set { SetAndRaise(ref m_maxResultLength, value); }
        }

        public bool TabEnabled
        {
            get { return m_tabsEnabled; }
            set { SetAndRaise(ref m_tabsEnabled, value); }
        }

        public string NewBaseLanguage
        {
            get { return m_newBaseLanguage; }
            set { SetAndRaise(ref m_newBaseLanguage, value); }
        }

        public List<string> LanguageList
        {
            get { return m_languageList; }
            set { SetAndRaise(ref m_languageList, value); }
        }

        public bool IsDataFolderSet
        {
            get { return m_isDataFolderSet; }
            set { SetAndRaise(ref m_isDataFolderSet, value); }
        }

        public bool ShowPopup
        {
            get { return m_showPopup; }
            set
            {
                SetAndRaise(ref m_showPopup, value);
            }
        }

        public bool ShowMessage
        {
            get { return m_showMessage; }
            set { SetAndRaise(ref m_showMessage, value); }
        }

        public string PopupMessage
        {
            get { return m_popupMessage; }
            set { SetAndRaise(ref m_popupMessage, value); }
        }

        public string PopupAnswerButtonText
        {
            get { return m_popupAnswerButtonText; }
            set { SetAndRaise(ref m_popupAnswerButtonText, value); }
        }

        public string PopupDeclineButtonText
        {
            get { return m_popupDeclineButtonText; }
            set { SetAndRaise(ref m_popupDeclineButtonText, value); }
        }

        public ObservableCollection<string> ConfirmationCollection
        {
            get { return m_confirmationCollection; }
            set { m_confirmationCollection = value; }
        }

        public IDelegateCommand AddFileCommand { get; set; }
        public IDelegateCommand RemoveSelectedCommand { get; set; }
        public IDelegateCommand RemoveAllCommand { get; set; }
        public IDelegateCommand DeleteDuplicateCommand { get; set; }
        public IDelegateCommand AddAllFilesInDirectoryCommand { get; set; }
        public IDelegateCommand ApplyGroupNameCommand { get; set; }
        public IDelegateCommand ApplyMaxResultLengthCommand { get; set; }
        public IDelegateCommand ApplyMaxHistoryLengthCommand { get; set; }
        public IDelegateCommand AcceptPopupButtonCommand { get; set; }
        public IDelegateCommand DeclinePopupButtonCommand { get; set; }

        /// <summary>
        /// dataHolder is read by position, as in the other tabs. m_historyHandler is not created
        /// here; ApplySucceeded must run before the history length can be applied.
        /// </summary>
        public SettingsViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolder, int tabIndex, object parentVM = null)
        {
            m_settings = settings;
            DataHolderSubViewModel dataHolder1 = dataHolder.ElementAt(0) as DataHolderSubViewModel;
            if (dataHolder1 != null)
                m_dataHolderVM = dataHolder1;
            MessageBoxViewModel messageBox = dataHolder.ElementAt(1) as MessageBoxViewModel;
            if (messageBox != null)
                m_messageBoxVM = messageBox;
            FileGroupViewModel fileGroup = dataHolder.ElementAt(2) as FileGroupViewModel;
            if (fileGroup != null)
                m_fileGroupVM = fileGroup;
            MainWindowViewModel parentVM1 = parentVM as MainWindowViewModel;
            if (parentVM1 != null)
              m_parentViewModel = parentVM1;

            m_handler = new SettingsHandler(m_settings);
            AddFileCommand = DelegateCommand.Create(AddFile);
            RemoveSelectedCommand = DelegateCommand.Create(RemoveSelected);
            RemoveAllCommand = DelegateCommand.Create(RemoveAll);
            DeleteDuplicateCommand = DelegateCommand.Create(DeleteDuplicates);
            AddAllFilesInDirectoryCommand = DelegateCommand.Create(AddAllFilesInDirectory);
            ApplyGroupNameCommand = DelegateCommand.Create(TrySetGroupName);
            ApplyMaxHistoryLengthCommand = DelegateCommand.Create(TrySetMaxHistoryLength);
            ApplyMaxResultLengthCommand = DelegateCommand.Create(TrySetMaxResultLength);
            AcceptPopupButtonCommand = DelegateCommand.Create(TrySetSetting);
            DeclinePopupButtonCommand = DelegateCommand.Create(DeclineTabSettingChange);
            IsDataFolderSet = m_settings.IsDataFolderSet;
        }

        /// <summary>
        /// Coming from another tab without a data folder clears the tab flag and marks the folder
        /// as unset. Both branches of that path select tab index 6.
        /// </summary>
        public void Activated()
        {
            if (m_dataHolderVM.IsValueFromTab == true)
            {
                if (m_settings.IsDataFolderSet == false)
                {
                    IsDataFolderSet = false;
                    m_dataHolderVM.IsValueFromTab = false;
                }
                else
                {
                    ProcessParentData();
                }
                m_parentViewModel.SelectedTabIndex = 6;
            }
            else 
            {
                ProcessParentData();
            }

        }

        /// <summary>
        /// A negative value prints with '-', fails AreAllNumeric and falls back to 30 for history
        /// or 300 for result length. Example: -5 history becomes 30.
        /// </summary>
        public void SaveWhenClosed()
        {
            if (AreAllNumeric(MaxSearchHistoryLength.ToString()))
            {
                int result = int.Parse(MaxSearchHistoryLength.ToString());
            m_settings.MaxNumOfFaultyTranslation = result;
            }
            else m_settings.MaxNumOfFaultyTranslation = 30;

            if (AreAllNumeric(MaxResultLength.ToString()))
            {
                int result = int.Parse(MaxResultLength.ToString());
                m_settings.MaxNumOfTranslationsToStore = result;
            }
            else m_settings.MaxNumOfTranslationsToStore = 300;

            if (AreAllNumeric(MaxSearchHistoryLength.ToString()))
            {
                int result = int.Parse(MaxSearchHistoryLength.ToString());
                m_settings.MaxNumOfFaultyTranslation = result;
            }
            else m_settings.MaxNumOfFaultyTranslation = 30;

            m_settings.SaveSettings();
        }

        public void FileGroupComboBoxChanged()
        {
        }

        private void AddFile()
        {
            try
            {
                m_handler.ChooseNewFiles();
                
            }
            catch (LocalisationEditorException e)
            {
                m_messageBoxVM.ShowErrorMessage(e);
                if (e.Exit)
                {
                    Logger.LogCrash("LocalisationEditorException", e);
                    Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError(e);
                }
            }
            CollectionChanged();
        }

        private void RemoveSelected()
        {
            // Removes every in-use file of the active group, not rows highlighted in the grid.
            // Both active lists must be non-empty, otherwise an error message is shown.
            if (m_fileGroupVM.FilesActiveFileInfoList.Count > 0 && m_fileGroupVM.FilesActiveResourceFiles.Count != 0)
            {
                foreach (LocalisationEditorFileInfo fileInfo in m_fileGroupVM.FilesActiveResourceFiles)
                {
                    if (fileInfo.InSearchUse)
                    {
                        m_settings.RemoveFile(fileInfo);
                    }
                }
            }
            else
            {
                Logger.LogError("SettingsViewModel: No selected files/directories in list");
              
                m_messageBoxVM.ShowErrorMessage("No selected files/directories in list");
            }
            CollectionChanged();
        }

        private void RemoveAll()
        {
            m_settings.RemoveAll();
            CollectionChanged();
        }

        /// <summary>
        /// Depends on HasDuplicates from the last CollectionChanged. When it is false, only a help
        /// message is shown.
        /// </summary>
        private void DeleteDuplicates()
        {
            if (HasDuplicates)
            {
                try
                {
                    ConfirmDeletion(ConfirmDeleteDuplicates);
                }
                catch (LocalisationEditorException e)
                {
                    m_messageBoxVM.ShowErrorMessage(e);
                    if (e.Exit)
                    {
                        Logger.LogCrash("LocalisationEditorException", e);
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        Logger.LogError(e);
                    }
                }
            }
            else
            {
                m_messageBoxVM.ShowHelpMessage(NoDuplicates);
            }
            // Rescans so HasDuplicates and the buttons reflect the files after the action.
            CollectionChanged();
        }

        /// <summary>
        /// A missing active group or path list adds nothing. The finally block refreshes the state
        /// even when an exception propagates.
        /// </summary>
        private void AddAllFilesInDirectory()
        {
            try
            {
                var list = m_fileGroupVM.ActiveFileGroup?.SearchPathdirectory;
                if (list != null)
                    foreach (var path in list)
                        SettingsHelper.AddDirectoryPath(path, m_settings);
            }
             catch (LocalisationEditorException e)
            {
                m_messageBoxVM.ShowErrorMessage(e);
                Logger.LogError("SettingsViewModel: No directory paths added");
                if (e.Exit)
                {
                    Logger.LogCrash("LocalisationEditorException", e);
                    Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError(e);
                }
            }
            finally
            {
                CollectionChanged();
            }
        }

        private void TrySetGroupName()
        {
            if (m_handler.HasIllegalCharacters(GroupName))
            {
                m_messageBoxVM.ShowErrorMessage("Other than < > | and ! can be used in group name");

            }
            else
            {
                // The name goes to the active group and is also saved in the application settings.
                m_fileGroupVM.ActiveFileGroup.GroupName = GroupName;
                CollectionChanged();
                Properties.Settings.Default.GroupName = GroupName;
                Properties.Settings.Default.Save();
            }
        }

        private void TrySetMaxResultLength()
        {
            // MaxResultLength is an int, so only a negative value fails the digit check. Limits: 0
            // to 10000. Example: 10000 is accepted and 10001 is rejected.
            if (AreAllNumeric(MaxResultLength.ToString()))
            {
                if (Int32.Parse(MaxResultLength.ToString()) > 10000)
                {
                    m_messageBoxVM.ShowErrorMessage("Longest result length is 10 000");
                  
                }
                else
                {
                    SetMaxResultLength(Int32.Parse(MaxResultLength.ToString()));
                }
            }
            else
            {
                m_messageBoxVM.ShowErrorMessage("Number only!");
              
            }
        }

        /// <summary>
        /// True only when every character is '0'–'9'. An empty string returns true. Used on
        /// int.ToString(), so this tests for "not negative".
        /// </summary>
        private bool AreAllNumeric(string input) 
        {
            foreach (char c in input)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        private void SetMaxResultLength(int resultLength)
        {
            m_settings.MaxNumOfTranslationsToStore = resultLength;
        }

        private void TrySetMaxHistoryLength()
        {
            if (AreAllNumeric(MaxSearchHistoryLength.ToString()))
            {
                // Limits: 0 to 100. Example: 100 is accepted and 101 is rejected.
                if (Int32.Parse(MaxSearchHistoryLength.ToString()) > 100)
                {
          
                    m_messageBoxVM.ShowErrorMessage("Longest history length is 100");
                }
                else
                {
                    SetMaxHistoryLength(Int32.Parse(MaxSearchHistoryLength.ToString()));
                }
            }
            else
            {
                m_messageBoxVM.ShowErrorMessage("Number only!");
            }
        }

        /// <summary>
        /// Updates both the stored setting and the live history handler, which ApplySucceeded must
        /// already have created.
        /// </summary>
        private void SetMaxHistoryLength(int historyLength)
        {
            m_settings.MaxNumOfFaultyTranslation = historyLength;
            m_historyHandler.MaxHistoryCount = historyLength;
        }

        /// <summary>
        /// With no resource files both flags are cleared. Otherwise every in-use file is read for
        /// duplicates, so each checkbox toggle costs a full scan. CheckForBaseLanguageFile can
        /// remove all files.
        /// </summary>
        public void CollectionChanged()
        {
            if (!m_settings.HasResourceFiles)
            {
                HasDuplicates = false;
                IsRemoveSelectedButtonActive = false;
            }
            else
            {
                CheckIfDuplicatekeys();
                CheckForRemoveSelectedButton();
                CheckForBaseLanguageFile();
            }
        }

        /// <summary>
        /// Clearing the flag keeps ProcessParentData from asking to save settings changes.
        /// </summary>
        public void TabInstaceChanged()
        {
            m_settings.HasTranlationBeenChanged = false;
        }

        /// <summary>
        /// Clears the tab flag so the next Activated takes the normal path. The language list is
        /// cleared for the next popup.
        /// </summary>
        private void DeclineTabSettingChange()
        {
            m_dataHolderVM.IsValueFromTab = false;
            LanguageList = null;
            ShowPopup = false;
        }

        /// <summary>
        /// The accept button serves two popups. Without a data folder it opens the folder picker;
        /// otherwise it reloads the data and reevaluates the base language.
        /// </summary>
        private void TrySetSetting()
        {
            if (!IsDataFolderSet)
            {
                SetDataFileDirecory();
                m_dataHolderVM.IsValueFromTab = false;
                LanguageList = null;
                ShowPopup = false;
            }
            else
            {
                m_dataHolderVM.IsValueFromTab = true;
                ProcessParentData();
            }
        }

        /// <summary>
        /// "" means the dialog was cancelled and settings stay untouched. The folder is saved
        /// before reloading so LoadSettings reads from the new folder. The file group view model is
        /// then synced from the reloaded settings.
        /// </summary>
        public void SetDataFileDirecory()
        {
            var newDataFolder = m_handler.SetFileDirectory("Please select a new working directory");
            if (newDataFolder == "")
            {
                Logger.Log("FolderBrowserDialog: Dialog cancelled");
                return;
            }
            try
            {
                m_settings.DataFolder = newDataFolder;
                m_settings.SaveSettings();
                SettingsHelper.LoadSettings(m_settings);

                m_fileGroupVM.NumberOfGroups = m_settings.NumberOfFileGroups;
                m_fileGroupVM.ActiveFileGroup = m_settings.ActiveFileGroup;
                m_fileGroupVM.FileGroupViewModelChanged();

                if (m_fileGroupVM.ActiveFileGroup != null)
                {
                    GroupName = m_fileGroupVM.ActiveFileGroup.GroupName;
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);

                if (ex.Exit)
                {  
                    Logger.LogCrash("LocalisationEditorException", ex);
                    Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError(ex);
                }
            }
        }

        /// <summary>
        /// Reloads data files and the default base language, then enables all tabs. A popup appears
        /// only when the base language differs from the default or the settings were changed. Only
        /// the changed branch fills the language list.
        /// </summary>
        private void ProcessParentData()
        {
            LocalisationEditorData.ReadDataFiles();
            m_settings.ReadDefaultBaseLanguage();
            LoadNewBaseLanguage();
            IsDataFolderSet = m_settings.IsDataFolderSet;
            m_parentViewModel.SetTabsActive(true);
            if (NewBaseLanguage == m_settings.DefaultBaseLanguage && !m_settings.HasTranlationBeenChanged)
            {
                return;
            }
            if (m_settings.HasTranlationBeenChanged)
            {
                PopupMessage = "You have changed something, in the settings tab! \r\nDo you want to save changes and use these settings?";
                PopupAnswerButtonText = "Save settings";
                PopupDeclineButtonText = "Don't save";
                LanguageList = LocalisationEditorData.LanguageList;
                ShowPopup = true;
            }
            else
            {
                PopupMessage = "Set new base language \"" + NewBaseLanguage + "\"?";
                PopupAnswerButtonText = "Set language";
                PopupDeclineButtonText = "Keep default";
                ShowPopup = true;
            }
        }

        /// <summary>
        /// Fills the lines shown in the popup list. message is the scan text from
        /// CheckResourceFilesForDuplicateKeys.
        /// </summary>
        public void DeleteDuplicates(string message)
        {
            ConfirmationCollection.Clear();
            ConfirmationCollection.Add("Are you sure you want to delete duplicate keys!");
            ConfirmationCollection.Add(message);
            ConfirmationCollection.Add(" ");
            ConfirmationCollection.Add("***ALL DUPLICATES WILL BE LOST!***");
        }

        public void CheckIfDuplicatekeys()
        {
            string duplicates = m_handler.CheckResourceFilesForDuplicateKeys();
            if (duplicates.CompareTo("Duplicates:") == 0)
            {
                HasDuplicates = false;
            }
            else
            {
                HasDuplicates = true;
                DeleteDuplicates(duplicates);
            }
        }

        /// <summary>
        /// Did group have any files and are they in use: -> enable/disable buttons
        /// </summary>
        public void CheckForRemoveSelectedButton()
        {
            // Enabled only when the active group lists files and at least one resource file is in
            // search use.
            if (m_fileGroupVM.FilesActiveFileInfoList.Count != 0 && !m_handler.IsInUseListEmpty())
            {
                IsRemoveSelectedButtonActive = true; ;
            }
            else
            {
                IsRemoveSelectedButtonActive = false;
            }
        }

        /// <summary>
        /// When no file matches the default base language while the active group has files, all
        /// files are removed and the user is told why.
        /// </summary>
        public void CheckForBaseLanguageFile()
        {
            bool baseLanguageExists = m_settings.CheckForBaseLanguageFile();
            if (!baseLanguageExists && m_fileGroupVM.FilesActiveFileInfoList.Count > 0)
            {              
                m_settings.RemoveAll();
                m_messageBoxVM.ShowErrorMessage("All group files removed! Default Base language " + m_settings.DefaultBaseLanguage + " was not found from files");
            }
        }

        public void ApplySucceeded()
        {
           // The only place the history handler is created. SetMaxHistoryLength depends on it.
           m_historyHandler = new HistoryHandler(m_settings.PathToHistoryFile);
            if (!AreAllNumeric(m_settings.MaxNumOfTranslationsToStore.ToString()))
            {
                MaxResultLength = m_settings.MaxNumOfTranslationsToStore;
            }
            if (!AreAllNumeric(m_settings.MaxNumOfFaultyTranslation.ToString()))
            {
                MaxSearchHistoryLength = m_settings.MaxNumOfFaultyTranslation;
            }
        }

        private void ConfirmDeletion(string question)
        {
            ShowPopup = true;
            ConfirmationCollection.Clear();
            PopupMessage = question;
            PopupAnswerButtonText = ConfirmDeleteButtonText;
            m_handler.DeleteDuplicates();
        }

    }
}
