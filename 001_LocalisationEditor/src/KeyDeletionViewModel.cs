/*
 * Drives the key deletion tab: on activation it takes the key and search results from the shared
 * data holder, shows base-language hits as rows ticked for deletion, and updates the help text.
 * Pressing delete opens a confirmation popup that lists the ticked rows; accepting passes all rows
 * to KeyDeletionHandler and switches to the key search tab, and declining only closes the popup.
 * The delete button stays active only while at least one row is ticked, and the code-behind
 * triggers that recheck whenever a grid edit reaches the rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace LocalisationEditor
{
    public class KeyDeletionViewModel : NotificationObject, ITabViewModel
    {
        private const string ConfirmDeleteKeyText = "Are you sure you want to delete keys?";
        private const string ConfirmDeleteButtonText = "Delete";
        private const string DeclineDeleteButtonText = "Cancel";

        protected MessageBoxViewModel m_messageBoxVM;

        IDeletionHandler m_deletionHandler;
        MainWindowViewModel m_parentViewModel;
        private LocalisationEditorSettings m_settings;
        private DataHolderSubViewModel m_dataHolderVM;
        private FileGroupViewModel m_fileGroupVM;
        private ObservableCollection<TranslationObject> m_allTranslations = new ObservableCollection<TranslationObject>();
        /// <summary>
        /// Rows shown in the grid; each holds a search result and its tick state, and the whole
        /// collection, ticked or not, goes to the deletion handler.
        /// </summary>
        private ObservableCollection<DataItem> m_Translations = new ObservableCollection<DataItem>();
        private ObservableCollection<bool> m_DeleteList = new ObservableCollection<bool>();
        private ObservableCollection<string> m_confirmDeletionCollection = new ObservableCollection<string>();
        /// <summary>
        /// Stays false until FileCollectionChanged finds a ticked row.
        /// </summary>
        private bool m_isDeleteButtonActive = false;
        private bool m_tabsEnabled = true;
        private string m_locKey = "";
        private string m_activeGroupText;
        private string m_ConfirmationMessage;
        private string m_AcceptDeletionButtonText;
        private string m_DeclineDeletionButtonText;
        private bool m_ShowConfirmationPopUp = false;

        public bool IsDeleteButtonActive
        {
            get { return m_isDeleteButtonActive; }
            set { SetAndRaise(ref m_isDeleteButtonActive, value); }
        }

        public bool TabEnabled
        {
            get { return m_tabsEnabled; }
            set { SetAndRaise(ref m_tabsEnabled, value); }
        }

        public string LocKey
        {
            get { return m_locKey; }
            set { SetAndRaise(ref m_locKey, value); }
        }

        public string ActiveGroupText
        {
            get { return m_activeGroupText; }
            set { SetAndRaise(ref m_activeGroupText, value); }
        }

        public string ConfirmationMessage
        {
            get { return m_ConfirmationMessage; }
            set { SetAndRaise(ref m_ConfirmationMessage, value); }
        }

        public string AcceptDeletionButtonText
        {
            get { return m_AcceptDeletionButtonText; }
            set { SetAndRaise(ref m_AcceptDeletionButtonText, value); }
        }

        public string DeclineDeletionButtonText
        {
            get { return m_DeclineDeletionButtonText; }
            set { SetAndRaise(ref m_DeclineDeletionButtonText, value); }
        }

        public bool ShowConfirmationPopUp
        {
            get { return m_ShowConfirmationPopUp; }
            set { SetAndRaise(ref m_ShowConfirmationPopUp, value); }
        }

        public ObservableCollection<TranslationObject> AllTranslations
        {
            get { return m_allTranslations; }
            set { m_allTranslations = value; }
        }

        public ObservableCollection<DataItem> Translations
        {
            get { return m_Translations; }
            set { m_Translations = value; }
        }

        public ObservableCollection<bool> DeleteList
        {
            get { return m_DeleteList; }
            set { m_DeleteList = value; }
        }

        public ObservableCollection<string> ConfirmDeletionCollection
        {
            get { return m_confirmDeletionCollection; }
            set { m_confirmDeletionCollection = value; }
        }

        public IDelegateCommand DeleteCommand { get; set; }

        public IDelegateCommand AcceptDeletionCommand { get; set; }

        public IDelegateCommand DeclineDeletionCommand { get; set; }

        public IDelegateCommand UpdateLocKeyCommand { get; set; }

        /// <summary>
        /// dataHolder must hold the data holder, the message box view model and the file group view
        /// model at positions 0, 1 and 2; the parent is expected to be the main window view model,
        /// which AcceptDeletion uses to change tab.
        /// </summary>
        public KeyDeletionViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolder, int tabIndex, object parentVM = null)
        {
            m_settings = settings;
            m_dataHolderVM = dataHolder.ElementAt(0) as DataHolderSubViewModel;
            m_messageBoxVM = dataHolder.ElementAt(1) as MessageBoxViewModel;
            m_fileGroupVM = dataHolder.ElementAt(2) as FileGroupViewModel;
            m_parentViewModel = parentVM as MainWindowViewModel;

            // One handler serves this tab for its lifetime, sharing the same settings object.
            m_deletionHandler = new KeyDeletionHandler(m_settings);
            DeleteCommand = DelegateCommand.Create(DeleteTranslations);
            AcceptDeletionCommand = DelegateCommand.Create(AcceptDeletion);
            DeclineDeletionCommand = DelegateCommand.Create(DeclineDeletion);
            Translations.Clear();
        }

        public void Activated()
        {
            Logger.Log("KeyDeletionViewModel: DeleteKeys-tab is set to active");
            ActiveGroupText = m_fileGroupVM.ActiveFileGroup.GroupName;
            UpdateTranslations();
        }

        /// <summary>
        /// Recomputes the flag from scratch, false first, then true at the first ticked row, so
        /// unticking the last row turns the button off.
        /// </summary>
        public void FileCollectionChanged()
        {
            IsDeleteButtonActive = false;
            foreach (DataItem data in Translations)
            {
                if (data.Delete)
                {
                    IsDeleteButtonActive = true;
                    break;
                }
            }
        }

        public void UpdateTranslations()
        {
            // The key comes from the search tab through the shared data holder, not from user
            // input here.
            LocKey = m_dataHolderVM.LocalisationKey;
            // When the holder has no result list, the rows from the previous activation stay as
            // they were.
            if (m_dataHolderVM.Translations != null)
            {
                AddTranslations(m_dataHolderVM.Translations);
            }
            // Both a non-empty key and at least one row are needed for the select hint; otherwise
            // the user is pointed back to the search tab.
            if (LocKey != null && LocKey != String.Empty && Translations.Count != 0)
            {
                m_messageBoxVM.ShowHelpMessage("Select keys to delete");
            }
            else
            {
                m_messageBoxVM.ShowHelpMessage("Search keys from \"SearchAndEdit\"-tab");
            }
        }

        public void SaveWhenClosed()
        {
        }

        public void FileGroupComboBoxChanged()
        {
        }

        /// <summary>
        /// Only opens the confirmation; the files are changed later by AcceptDeletion.
        /// </summary>
        protected virtual void DeleteTranslations()
        {
            try
            {
                ConfirmDeletion(ConfirmDeleteKeyText);
            }
            catch (LocalisationEditorException e)
            {
                m_messageBoxVM.ShowErrorMessage(e);
                // On any LocalisationEditorException the rows are dropped, and if the exception
                // asks for exit the application is shut down after logging a crash.
                Translations.Clear();
                if (e.Exit)
                {
                    Logger.LogCrash("Application crashing error", e);
                    Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError("Application ran into an exception", e);
                }
            }
        }

        /// <summary>
        /// On success this flags the data holder as coming from another tab and selects the key
        /// search tab. On a LocalisationEditorException the tab stays. The popup is closed in both
        /// cases because that line follows the catch.
        /// </summary>
        protected void AcceptDeletion()
        {
            try
            {
                Logger.Log("KeyDeletionViewModel: Key deletion started");
                // All rows are passed, not only ticked ones, because the handler compares the
                // ticked count with the total to decide whether the primary file may lose its key.
                m_deletionHandler.DeleteKeys(Translations);
                m_messageBoxVM.ShowHelpMessage("Deletion succesfull");
                m_dataHolderVM.IsValueFromTab = true;
                m_parentViewModel.SelectedTabIndex = (int)TabIndex.KeySearchTabIndex;
            }
            catch (LocalisationEditorException e)
            {
                Logger.LogError(e);
                m_messageBoxVM.ShowErrorMessage(e);
            }
            ShowConfirmationPopUp = false;
        }

        protected void DeclineDeletion()
        {
            ShowConfirmationPopUp = false;
        }

        protected void ConfirmDeletion(string message)
        {
            // The popup is shown and its texts set before the list is filled, and the list is
            // cleared first so entries from an earlier confirmation do not remain.
            ShowConfirmationPopUp = true;
            ConfirmationMessage = message;
            StringBuilder builder = new StringBuilder();
            ConfirmDeletionCollection.Clear();
            AcceptDeletionButtonText = ConfirmDeleteButtonText;
            DeclineDeletionButtonText = DeclineDeleteButtonText;
            // One line per ticked row, for example Key: "Title", in file: "strings.de.resx"; the
            // builder is cleared each time and reused.
            foreach (var translation in Translations)
            {
                if (translation.Delete)
                {
                    builder.Clear();
                    builder.Append("Key: \"");
                    builder.Append(translation.TranslationData.LocKey);
                    builder.Append("\", in file: \"");
                    builder.Append(translation.TranslationData.FileName);
                    builder.Append("\"");
                    ConfirmDeletionCollection.Add(builder.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows, keeping only results where the key was found in a base-language file,
        /// then refreshes the button state.
        /// </summary>
        protected void AddTranslations(ObservableCollection<TranslationObject> translationList)
        {
            Translations.Clear();
            foreach (var translation in translationList)
            {
                bool isBaseLanguage = LocalisationEditorFileInfoHelper.IsFileBaseLanguage(translation.FileName);
                if (translation.KeyFound && isBaseLanguage)
                {
                    // Every row starts ticked, so accepting at once deletes the key from all
                    // listed files.
                    DataItem item = new DataItem { Delete = true, TranslationData = translation };
                    Translations.Add(item);
                }
            }
            FileCollectionChanged();
        }

        /// <summary>
        /// Pairs one search result with whether the user wants it deleted.
        /// </summary>
        public class DataItem
        {
            public DataItem()
            {
            }

            public bool Delete { get; set; }

            public TranslationObject TranslationData { get; set; }
        }
    }
}
