/*
 * Drives the tab where a user looks up one localisation key, sees its translations across files,
 * and then edits, adds or deletes that key. A search runs from FindTranslations into
 * PerformSearchAsync and the search handler. The handler's SearchResult then picks one of three
 * grid states and sets the edit button mode. The grid is then copied into the shared data holder
 * so other tabs can read it. Edits pass through a confirmation popup: EditTranslations collects
 * changed rows, and AcceptChanges applies them according to the edit button mode set by the last
 * search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace LocalisationEditor
{
    /// <summary>
    /// Up and down history commands walk a saved list of past keys, and the key typed before
    /// browsing is kept so it can be restored.
    /// </summary>
    public class KeySearchViewModel : NotificationObject, ITabViewModel, IFocusSetter, IHistoryHandler
    {
        #region Constant Fields
        // Edit Button Text Constants
        private const string EditButtonEditText = "Edit Key";
        private const string EditButtonAddText = "Add Key";
        private const string EditButtonDisabledText = "N/A";
        
        // PopUp Text Constants
        private const string ConfirmEditText = "Are you sure you want to make these changes?";
        private const string ConfirmAddKeyText = "Are you sure you want to create this new key?";
        private const string ConfirmEditButtonText = "Accept";
        private const string DeclineEditButtonText = "Cancel";

        // History Constants
        private const string HistoryFileName = "KeySearchHistory.txt";

        #endregion Constant Fields
        #region Protected Fields

        /// <summary>
        /// Taken from index 1 of the constructor's dataHolder; every help and error text of this
        /// tab is shown through it.
        /// </summary>
        protected MessageBoxViewModel m_messageBoxVM;

        protected object m_searchLock = new object();

        /// <summary>
        /// Set under m_searchStartLock when a search begins and cleared in the finally block of
        /// PerformSearchAsync. A search request that arrives while it is true is dropped, not
        /// queued.
        /// </summary>
        private bool m_isSearchActive;

        #endregion Protected Fields
        #region Fields

        /// <summary>
        /// Built in the constructor from the data folder and HistoryFileName, so this tab's history
        /// file is separate from the translation search tab's file.
        /// </summary>
        private readonly string HistoryFilePath;

        private LocalisationEditorSettings m_settings;

        private ISearchAndEditHandler m_searchHandler;

        /// <summary>
        /// Holds the list of past keys and a browsing cursor, Index; the history methods treat
        /// Index == -1 as the state before browsing starts.
        /// </summary>
        private SearchHistoryHandler m_searchHistory;

        /// <summary>
        /// True after a search that brought focus-worthy results, or when no history entry is
        /// selected; the down command then moves focus into the grid instead of stepping through
        /// history.
        /// </summary>
        private bool m_canMoveFocusToGrid;

        private DataHolderSubViewModel m_dataHolderVM;

        private bool m_isHistoryListPopupVisible;

        private bool m_IsEditButtonActive;

        /// <summary>
        /// The text typed before history browsing started, restored when the down command steps
        /// past the last entry and ActiveToPrevious returns null.
        /// </summary>
        private string m_inputKey = "";

        /// <summary>
        /// Changed rows found by EditTranslations, kept until AcceptChanges applies them or
        /// DeclineChanges clears them.
        /// </summary>
        private ObservableCollection<TranslationObject> m_translationChanges = new ObservableCollection<TranslationObject>();

        private string m_ConfirmationMessage;

        private string m_AcceptChangesButtonText;

        private string m_DeclineChangesButtonText;

        /// <summary>
        /// Guards only the check-and-set of m_isSearchActive at the start of PerformSearchAsync.
        /// </summary>
        private object m_searchStartLock = new object();

        private bool m_ShowLocKeyResultPopUp;

        private bool m_ShowConfirmationPopUp;

        private bool m_isNotepadButtonEnabled;

        private bool m_isDeleteButtonEnabled;

        private bool m_deleteConfirmationPopUp;

        #endregion Fields
        #region Properties

        public ObservableCollection<string> SearchHistory { get; set; }

        /// <summary>
        /// Grid rows. AddTranslations fills it with new TranslationObject instances built from the
        /// handler's rows, so the grid holds its own objects.
        /// </summary>
        public ObservableCollection<TranslationObject> Translations { get; set; } = new ObservableCollection<TranslationObject>();

        /// <summary>
        /// Candidate key names shown in the result popup when a search returns Keys instead of
        /// translations.
        /// </summary>
        public ObservableCollection<string> LocKeySearchResults { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// One formatted text line per changed row, filled by ConfirmEditChanges for the
        /// confirmation popup.
        /// </summary>
        public ObservableCollection<string> ConfirmChangesCollection { get; set; } = new ObservableCollection<string>();

        public TranslationObject SelectedTranslationItem { get; set; }

        public string ResultListBoxSelectedItem { get; set; }

        public FileGroupViewModel FileGroupVM { get; set; }

        /// <summary>
        /// Supplied by the view. The history commands call SetFocusToGrid and SetCaretToEnd without
        /// a null check, so both must be set before those commands run; SelectAllText is called
        /// with ?. and may stay null.
        /// </summary>
        public Action SetFocusToGrid { get; set; }

        public Action SetCaretToEnd { get; set; }

        public Action SelectAllText { get; set; }

        #endregion Properties
        #region Constructors

        /// <summary>
        /// dataHolder must hold at least three items: the data holder at index 0, the message box
        /// at index 1 and, optionally, a file group view model at index 2. ElementAt throws when an
        /// index is missing, while a wrong type only yields null from the as cast.
        /// </summary>
        public KeySearchViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolder, int tabIndex)
        {
            m_settings = settings;

            m_dataHolderVM = dataHolder.ElementAt(0) as DataHolderSubViewModel;
            m_messageBoxVM = dataHolder.ElementAt(1) as MessageBoxViewModel;

            FileGroupViewModel fileGroupVM = dataHolder.ElementAt(2) as FileGroupViewModel;
            if (fileGroupVM != null)
            {
                FileGroupVM = fileGroupVM;
                // Lets the file group selector rerun this tab's search when its combo box changes,
                // keyed by this tab's index.
                FileGroupVM.ComboBoxItemChangedUpdateDict.Add(tabIndex, FileGroupComboBoxChanged);
            }

            // A key handed over by another tab is taken into the search box, and the flag is
            // cleared so the hand-over is used only once.
            if (m_dataHolderVM.IsValueFromTab)
            {
                LocKeyValue = m_dataHolderVM.LocalisationKey;
                m_dataHolderVM.IsValueFromTab = false;
            }

            HistoryFilePath = SettingsHelper.DataFolder + "\\" + HistoryFileName;

            m_searchHistory = new SearchHistoryHandler(HistoryFilePath, m_settings);
            // When the history handler replaces its collection, this handler points the bound
            // SearchHistory property at the new one.
            m_searchHistory.HistoryCollectionChangedEvent += M_searchHistory_HistoryCollectionChangedEvent;
            SearchHistory = m_searchHistory.SearchHistory;

            m_searchHandler = new SearchAndEditHandler(m_settings);

            EditCommand = DelegateCommand.Create(EditTranslations);
            SearchCommand = DelegateCommand.Create(FindTranslations);

            HistoryCommandUp = DelegateCommand.Create(SetNextHistoryLocKeyValue);
            HistoryCommandDown = DelegateCommand.Create(SetPreviousHistoryLocKeyValue);

            OpenNotepadCommand = DelegateCommand.Create(OpenNotepadAction);

            ShowHistoryCommand = DelegateCommand.Create(ShowHistoryAction);

            AcceptChangesCommand = DelegateCommand.Create(AcceptChanges);
            DeclineChangesCommand = DelegateCommand.Create(DeclineChanges);

            AcceptDeletionCommand = DelegateCommand.Create(DeletionConfirmationAccept);
            DeclineDeletionCommand = DelegateCommand.Create(DeletionConfirmationDecline);

            ChooseKeySearchResultCommand = DelegateCommand.Create(ChooseKeySearchResult);
            OpenDeleteConfirmationCommand = DelegateCommand.Create(DeleteConfirmation);

            Translations.Clear();
        }

        #endregion Constructors
        #region Enum

        /// <summary>
        /// Edit means an existing key is shown in the grid. Add means the grid holds one empty row
        /// for a new key. Disabled means only a list of matching key names was found.
        /// </summary>
        protected enum EditButtonStatusEnum
        {
            Edit = 0,
            Add = 1,
            Disabled = 2
        }

        #endregion Enum

        #region Properties

        /// <summary>
        /// Setting this also sets IsEditButtonActive and the button text. A value outside the three
        /// named members falls into the empty default branch and changes nothing, not even the
        /// stored status.
        /// </summary>
        private EditButtonStatusEnum EditButtonStatus
        {
            get
            {
                return m_EditButtonStatus;
            }

            set
            {
                switch (value)
                {
                    default:
                        {
                            break;
                        }

                    case EditButtonStatusEnum.Add:
                        {
                            IsEditButtonActive = true;
                            EditButtonText = EditButtonAddText;
                            m_EditButtonStatus = value;
                        }
                        break;

                    case EditButtonStatusEnum.Disabled:
                        {
                            IsEditButtonActive = false;
                            EditButtonText = EditButtonDisabledText;
                            m_EditButtonStatus = value;
                        }
                        break;

                    case EditButtonStatusEnum.Edit:
                        {
                            IsEditButtonActive = true;
                            EditButtonText = EditButtonEditText;
                            m_EditButtonStatus = value;
                        }
                        break;
                }
            }
        }

        public bool IsHistoryListPopupVisible
        {
            get
            {
                return m_isHistoryListPopupVisible;
            }

            set
            {
                SetAndRaise(ref m_isHistoryListPopupVisible, value, "IsHistoryListPopupVisible");
            }
        }

        public bool TabEnabled
        {
            get
            {
                return m_tabsEnabled;
            }

            set
            {
                SetAndRaise(ref m_tabsEnabled, value, "TabEnabled");
            }
        }

        public bool IsEditButtonActive
        {
            get
            {
                return m_IsEditButtonActive;
            }

            set
            {
                SetAndRaise(ref m_IsEditButtonActive, value, "IsEditButtonActive");
            }
        }

        public string ConfirmationMessage
        {
            get
            {
                return m_ConfirmationMessage;
            }

            set
            {
                SetAndRaise(ref m_ConfirmationMessage, value, "ConfirmationMessage");
            }
        }

        public string AcceptChangesButtonText
        {
            get
            {
                return m_AcceptChangesButtonText;
            }

            set
            {
                SetAndRaise(ref m_AcceptChangesButtonText, value, "AcceptChangesButtonText");
            }
        }

        public string DeclineChangesButtonText
        {
            get
            {
                return m_DeclineChangesButtonText;
            }

            set
            {
                SetAndRaise(ref m_DeclineChangesButtonText, value, "DeclineChangesButtonText");
            }
        }

        public string EditButtonText
        {
            get
            {
                return m_EditButtonText;
            }

            set
            {
                SetAndRaise(ref m_EditButtonText, value, "EditButtonText");
            }
        }
        
        /// <summary>
        /// Any change to the key text, whether typed or set in code, turns the edit and delete
        /// buttons off. They come back on only when a later search sets them from its result.
        /// </summary>
        public string LocKeyValue
        {
            get
            {
                return m_LocKeyValue;
            }

            set
            {
                SetAndRaise(ref m_LocKeyValue, value, "LocKeyValue");
                IsEditButtonActive = false;
                IsDeleteButtonEnabled = false;
            }
        }

        public bool ShowLocKeyResultPopUp
        {
            get
            {
                return m_ShowLocKeyResultPopUp;
            }

            set
            {
                SetAndRaise(ref m_ShowLocKeyResultPopUp, value, "ShowLocKeyResultPopUp");
            }
        }

        public bool ShowConfirmationPopUp
        {
            get
            {
                return m_ShowConfirmationPopUp;
            }

            set
            {
                SetAndRaise(ref m_ShowConfirmationPopUp, value, "ShowConfirmationPopUp");
            }
        }

        public bool IsNotepadButtonEnabled
        {
            get
            {
                return m_isNotepadButtonEnabled;
            }

            set
            {
                SetAndRaise(ref m_isNotepadButtonEnabled, value, "IsNotepadButtonEnabled");
            }
        }

        public bool IsDeleteButtonEnabled
        {
            get
            {
                return m_isDeleteButtonEnabled;
            }

            set
            {
                SetAndRaise(ref m_isDeleteButtonEnabled, value, "IsDeleteButtonEnabled");
            }
        }

        public bool DeleteConfirmationPopUp
        {
            get
            {
                return m_deleteConfirmationPopUp;
            }

            set
            {
                SetAndRaise(ref m_deleteConfirmationPopUp, value, "DeleteConfirmationPopUp");
            }
        }

        public IDelegateCommand ShowHistoryCommand { get; set; }

        public IDelegateCommand SearchCommand { get; set; }

        public IDelegateCommand EditCommand { get; set; }

        public IDelegateCommand HistoryCommandUp { get; set; }

        public IDelegateCommand HistoryCommandDown { get; set; }

        public IDelegateCommand AcceptChangesCommand { get; set; }

        public IDelegateCommand DeclineChangesCommand { get; set; }
        
        public IDelegateCommand ChooseKeySearchResultCommand { get; set; }

        public IDelegateCommand OpenDeleteConfirmationCommand { get; set; }

        public IDelegateCommand AcceptDeletionCommand { get; set; }

        public IDelegateCommand DeclineDeletionCommand { get; set; }

        public IDelegateCommand OpenNotepadCommand { get; set; }

        #endregion Properties
        #region Callback Methods

        /// <summary>
        /// SearchHistory is an auto-property with no change notification, so the event is raised
        /// here by hand after replacing the reference.
        /// </summary>
        private void M_searchHistory_HistoryCollectionChangedEvent(object sender, ObservableCollection<string> history)
        {
            SearchHistory = history;
            RaisePropertyChanged("SearchHistory");
        }

        /// <summary>
        /// Picking an entry from the history popup closes the popup and searches for that entry at
        /// once.
        /// </summary>
        public void HistoryObjectSelected(string selectedItem)
        {
            IsHistoryListPopupVisible = false;
            LocKeyValue = selectedItem;
            FindTranslations();
        }

        /// <summary>
        /// Reruns the search only when a key is entered; with an empty or null key the grid is left
        /// as it is.
        /// </summary>
        public void FileGroupComboBoxChanged()
        {
            if (LocKeyValue != null && LocKeyValue != string.Empty)
            {
                FindTranslations();
            }
        }

        /// <summary>
        /// The popup closes in every case, but a search runs only when a key name is selected in
        /// the list.
        /// </summary>
        public void ChooseKeySearchResult()
        {
            if (ResultListBoxSelectedItem != null)
            {
                LocKeyValue = ResultListBoxSelectedItem;
                FindTranslations();
            }
            ShowLocKeyResultPopUp = false;
        }

        #endregion Callback Methods
        #region Public Methods

        /// <summary>
        /// Copies a handed-over key into the search box without clearing IsValueFromTab and without
        /// searching.
        /// </summary>
        public void TabSearch()
        {
            if (m_dataHolderVM.IsValueFromTab)
            {
                LocKeyValue = m_dataHolderVM.LocalisationKey;
            }
        }

        /// <summary>
        /// Starts the find translations operation using current search value and handles the results and errors.
        /// </summary>
        public void FindTranslations()
        {
            // A primary file must be set in the settings. Without one, an error is shown and the
            // method returns before history is touched.
            if (SettingsHelper.GetPrimary(m_settings) == null)
            {
                m_messageBoxVM.ShowErrorMessage("Search disabled. Please set Primary file.");

                return;
            }
            IsEditButtonActive = false;
            // The key is added to history before the search runs, even if the search is then
            // dropped because another one is active.
            m_searchHistory.UpdateKeySearchHistory(LocKeyValue);
            // The task is discarded, so this method returns before results arrive.
            // LocalisationEditorException errors are handled inside PerformSearchAsync itself.
            _ = PerformSearchAsync();
        }

        public void SaveWhenClosed()
        {
            m_searchHistory.SaveKeyHistory();
        }

        /// <summary>
        /// Method that is called when the SearchAndEdit-tab is chosen as active tab.
        /// </summary>
        public void Activated()
        {
            // Three cases. A non-empty key handed over by another tab is loaded, its flag is
            // cleared and it is searched. Otherwise, if the last search found translations or
            // nothing for the same non-empty key, that search runs again so the grid is read from
            // the files anew. In every other case only a help text is shown.
            string redirectedKey = m_dataHolderVM.LocalisationKey;

            if (redirectedKey != string.Empty && redirectedKey != null && m_dataHolderVM.IsValueFromTab)
            {
                LocKeyValue = redirectedKey;
                m_dataHolderVM.IsValueFromTab = false;
                FindTranslations();
            }
            else if ((m_searchHandler.SearchResult == SearchResultType.Translations ||
                m_searchHandler.SearchResult == SearchResultType.NonFound) &&
                LocKeyValue == m_searchHandler.LastKey && LocKeyValue != string.Empty && LocKeyValue != null)
            {
                FindTranslations();
            }
            else
            {
                m_messageBoxVM.ShowHelpMessage("Search for a key to edit existing one or to add a new one");
            }
        }

        /// <summary>
        /// Enables the open-in-editor button only when a grid row is selected and the key text is
        /// not empty.
        /// </summary>
        public void CheckSelectedItem()
        {
            if (SelectedTranslationItem != null && LocKeyValue != null && LocKeyValue != string.Empty)
            {
                IsNotepadButtonEnabled = true;
            }
            else
            {
                IsNotepadButtonEnabled = false;
            }
        }

        #endregion Public Methods
        #region Private methods

        /// <summary>
        /// Performs an async search using LocKeyValue as input and updates related values according to results.
        /// </summary>
        private async Task PerformSearchAsync()
        {
            #region SearchMethod

            // Ensures that only 1-thread search is running at a time.
            lock (m_searchStartLock)
            {
                // A call that arrives while a search is running returns at once, and no search is
                // performed for it.
                if (m_isSearchActive)
                {
                    return;
                }
                else
                {
                    m_isSearchActive = true;
                }
            }

            try
            {   
                // Results are read back from the handler's SearchResult, Translations and
                // KeySearchResults properties after the await, not from a return value.
                await m_searchHandler.FindKeyTranslationsAsync(LocKeyValue);

                // The key exists. The grid is refilled, Edit mode is set, deletion is allowed, and
                // the next down press may move focus into the grid.
                if (m_searchHandler.SearchResult == SearchResultType.Translations)
                {
                    IsDeleteButtonEnabled = true;
                    Translations.Clear();
                    AddTranslations(m_searchHandler.Translations);
                    EditButtonStatus = EditButtonStatusEnum.Edit;
                    m_canMoveFocusToGrid = true;
                    SelectAllText?.Invoke();
                    m_messageBoxVM.ShowHelpMessage("Translations found, editing enabled!");
                }
                else if (m_searchHandler.SearchResult == SearchResultType.Keys)
                {
                    // The search matched key names, not one key, so the names go to the popup list
                    // and deletion stays off.
                    LocKeySearchResults.Clear();
                    AddLocKeySearchResults(m_searchHandler.KeySearchResults);
                    ShowLocKeyResultPopUp = true;
                    IsDeleteButtonEnabled = false;
                    
                    // When LastStarSearch is set, the key list only offers choices and no key can
                    // be added. Otherwise the searched key itself can be created.
                    if (m_searchHandler.LastStarSearch)
                    {
                        // The grid is not cleared in this branch, so it keeps the rows of the
                        // previous search while editing is disabled.
                        EditButtonStatus = EditButtonStatusEnum.Disabled;
                        m_messageBoxVM.ShowHelpMessage("To edit a key select it or perform a precise search to add a new key");
                    }
                    else
                    {
                        // The empty row and Add mode let the searched key itself be created.
                        SetEmptyTranslation();
                        m_messageBoxVM.ShowHelpMessage("Key was not found, create a new one or search again to edit");
                    }
                }
                else if (m_searchHandler.SearchResult == SearchResultType.NonFound)
                {
                    // Nothing matched. An empty row is offered for adding the key, and focus may
                    // move into the grid.
                    m_canMoveFocusToGrid = true;
                    IsDeleteButtonEnabled = false;
                    SetEmptyTranslation();
                    SelectAllText?.Invoke();
                    m_messageBoxVM.ShowHelpMessage("Key was not found, create a new one or search again to edit");
                }
                // Runs after every branch, including a SearchResult value none of the branches
                // handle, so the data holder always mirrors the grid after a completed search.
                CopyTranslationsToDataHolder();
            }
            catch (LocalisationEditorException error)
            {
                // On a handled error, the grid and the data holder copy are emptied. An error
                // flagged with Exit also shuts the application down.
                m_messageBoxVM.ShowErrorMessage(error);
                Translations.Clear();
                CopyTranslationsToDataHolder();

                if (error.Exit)
                {
                    System.Windows.Application.Current.Shutdown();
                }
            }
            finally
            {
                // Reached on success and on any exception, so a failed search does not block later
                // ones.
                m_isSearchActive = false;
            }
            #endregion SearchMethod
        }

        /// <summary>
        /// Copies necessary information from current ViewModel to DataHolderSubViewModel.
        /// </summary>
        protected void CopyTranslationsToDataHolder()
        {
            // Replaces the data holder's key and its translation list with new instances built
            // from each grid row.
            m_dataHolderVM.LocalisationKey = LocKeyValue;
            m_dataHolderVM.Translations.Clear();

            foreach (TranslationObject temp in Translations)
            {
                m_dataHolderVM.Translations.Add(new TranslationObject(temp));
            }
        }

        /// <summary>
        /// Sets the translation grid to have a empty new key line for adding new translations to a key.
        /// </summary>
        protected void SetEmptyTranslation()
        {
            // The single row uses the language, name and path of the primary search file, with
            // null translation and comment, and carries the current key.
            Translations.Clear();

            LocalisationEditorFileInfo tempInfo = m_searchHandler.GetPrimarySearchFile();
            Translations.Add(new TranslationObject(tempInfo.FileLanguage, null, tempInfo.FileName, null, 
                tempInfo.FilePath, false, true, LocKeyValue));

            EditButtonStatus = EditButtonStatusEnum.Add;
        }

        protected void EditTranslations()
        {
            try
            {
                // The handler compares the grid rows and returns only the changed ones. With none,
                // an error text is shown. Otherwise the confirmation popup opens with a message
                // that depends on the mode. In Disabled mode no case matches, so nothing is shown.
                m_translationChanges.Clear();
                m_translationChanges = m_searchHandler.CheckTranslationObjectchanges(Translations);
                
                if (m_translationChanges.Count() == 0)
                {
                    m_translationChanges.Clear();
                    m_messageBoxVM.ShowErrorMessage("No changes made, search again or make changes and edit");
                }
                else
                {
                    switch (EditButtonStatus)
                    {
                        case EditButtonStatusEnum.Edit:
                            {
                                ConfirmEditChanges(m_translationChanges, ConfirmEditText);
                                break;
                            }
                            

                        case EditButtonStatusEnum.Add:
                            {
                                ConfirmEditChanges(m_translationChanges, ConfirmAddKeyText);
                            }
                            break;
                    }
                }
            }
            catch (LocalisationEditorException error)
            {
                m_messageBoxVM.ShowErrorMessage(error);
            }
        }

        protected void AcceptChanges()
        {
            try
            {
                // The branch is chosen by the mode stored when the grid was last filled, not by
                // the current key text.
                switch (m_EditButtonStatus)
                {
                    case EditButtonStatusEnum.Edit:
                        {
                            // Only the changed rows kept by EditTranslations are written. The
                            // search that follows reloads the grid from the files, and because it
                            // runs asynchronously, the help text below appears before its results
                            // do.
                            m_searchHandler.EditKey(m_translationChanges.ToList(), LocKeyValue);
                            Translations.Clear();
                            FindTranslations();
                            m_messageBoxVM.ShowHelpMessage("Editing succesfull, new translations fetched from file");
                            break;
                        }


                    case EditButtonStatusEnum.Add:
                        {
                            // Relies on SetEmptyTranslation having made row 0 the new-key row, so
                            // only that row's translation and comment are used.
                            m_searchHandler.AddKey(LocKeyValue, Translations.ElementAt(0).Translation, Translations.ElementAt(0).Comment);
                            Translations.Clear();
                            FindTranslations();
                            m_messageBoxVM.ShowHelpMessage("Creating a new key was succesfull, the key was fetched from file");
                        }
                        break;
                }
                // Reached only when the write did not throw, and in both branches.
                m_dataHolderVM.IsKeyEdited = true;
            }
            catch (LocalisationEditorException error)
            {
                // An error flagged with Exit starts the shutdown, and the error text is still
                // shown afterwards.
                if (error.Exit)
                {
                    System.Windows.Application.Current.Shutdown();
                }
                m_messageBoxVM.ShowErrorMessage(error);
            }
            // The popup closes whether the changes succeeded or failed.
            ShowConfirmationPopUp = false;
        }

        protected void DeclineChanges()
        {
            // Dropping the kept changes means a later accept cannot apply a stale set.
            m_translationChanges.Clear();
            ShowConfirmationPopUp = false;
        }

        #endregion Protected Methods
        #region History Methods

        /// <summary>
        /// Gets the next localisation key from history list and sets it for current localisation key.
        /// </summary>
        protected void SetNextHistoryLocKeyValue()
        {
            // All popups close so the key text can be browsed freely.
            DeleteConfirmationPopUp = false;
            ShowConfirmationPopUp = false;
            ShowLocKeyResultPopUp = false;

            // The typed text is saved only on the first step into history, when Index is still -1.
            if (m_searchHistory.Index == -1)
            {
                m_inputKey = LocKeyValue;
            }

            // Setting the key turns the edit and delete buttons off until a new search runs.
            LocKeyValue = m_searchHistory.ActiveToNext();
            // Cleared so that the next down press steps back through history instead of jumping
            // into the grid.
            m_canMoveFocusToGrid = false;
            SetCaretToEnd.Invoke();
        }

        /// <summary>
        /// Gets the previous localisation key from history list and sets it for current localisation key.
        /// </summary>
        protected void SetPreviousHistoryLocKeyValue()
        {
            DeleteConfirmationPopUp = false;
            ShowConfirmationPopUp = false;

            // With no history entry selected, a down press moves focus to the grid.
            if (m_searchHistory.Index == -1)
            {
                m_canMoveFocusToGrid = true;
            }
            if (m_canMoveFocusToGrid)
            {
                // After a search that filled the grid, the first down press moves focus and
                // consumes the flag, so a further press steps through history.
                SetFocusToGrid.Invoke();
                m_canMoveFocusToGrid = false;

                return;
            }
            // Example: after typing "abc", one up press and then one down press, ActiveToPrevious
            // returns null and the box shows "abc" again from m_inputKey.
            string temp = m_searchHistory.ActiveToPrevious();

            if (temp != null)
            {
                LocKeyValue = temp;
            }
            else
            {
                LocKeyValue = m_inputKey;
            }
            SetCaretToEnd.Invoke();
        }

        /// <summary>
        /// With ShowNotFoundTranslations on, every row is shown, including files where the key is
        /// missing; otherwise only rows with KeyFound are added.
        /// </summary>
        protected void AddTranslations(List<TranslationObject> translationList)
        {
            foreach (TranslationObject temp in translationList)
            {
                if (m_settings.ShowNotFoundTranslations)
                {
                    Translations.Add(new TranslationObject(temp));
                }
                else if (temp.KeyFound)
                {
                    Translations.Add(new TranslationObject(temp));
                }
            }
        }

        protected void AddLocKeySearchResults(List<string> results)
        {
            foreach (string temp in results)
            {
                LocKeySearchResults.Add(temp);
            }
        }

        /// <summary>
        /// Each changed row becomes one line, for example Translation: "Hi", Comment: "", in file:
        /// "en.xml". A null translation or comment appends nothing and leaves empty quotes.
        /// </summary>
        protected bool ConfirmEditChanges(ObservableCollection<TranslationObject> newTranslations, string message)
        {
            ShowConfirmationPopUp = true;
            ConfirmationMessage = message;

            StringBuilder tempSB = new StringBuilder();
            ConfirmChangesCollection.Clear();
            AcceptChangesButtonText = ConfirmEditButtonText;
            DeclineChangesButtonText = DeclineEditButtonText;

            foreach (TranslationObject temp in newTranslations)
            {
                tempSB.Clear();
                tempSB.Append("Translation: \"");
                tempSB.Append(temp.Translation);
                tempSB.Append("\", Comment: \"");
                tempSB.Append(temp.Comment);
                tempSB.Append("\", in file: \"");
                tempSB.Append(temp.FileName);
                tempSB.Append("\"");
                
                ConfirmChangesCollection.Add(tempSB.ToString());
            }

            return true;
        }

        /// <summary>
        /// Reuses the button texts and ConfirmationMessage of the edit popup, but opens the
        /// deletion popup through its own flag.
        /// </summary>
        protected virtual void DeleteConfirmation()
        {
            AcceptChangesButtonText = ConfirmEditButtonText;
            DeclineChangesButtonText = DeclineEditButtonText;
            ConfirmationMessage = $"Are you sure you want to delete key \"{LocKeyValue}\" from all files?";
            DeleteConfirmationPopUp = true;
        }

        protected void DeletionConfirmationAccept()
        {
            // Deletes the current key from every file. The search that follows refreshes the grid,
            // and the shared flag tells the data holder that a key changed.
            KeyDeletionHandler handler = new KeyDeletionHandler(m_settings);
            handler.DeleteKeyFromAllFiles(LocKeyValue);

            DeleteConfirmationPopUp = false;
            FindTranslations();
            m_messageBoxVM.ShowHelpMessage($"Deletion of key \"{LocKeyValue}\" was successful!");
            m_dataHolderVM.IsKeyEdited = true;
        }

        protected void DeletionConfirmationDecline()
        {
            DeleteConfirmationPopUp = false;
        }

        public void OpenNotepadAction()
        {
            if (SelectedTranslationItem != null)
            {
                try
                {
                    // The counter stops at the first line containing name="key", giving its line
                    // number counted from 1. Example: a match on the third line passes -n3. With
                    // no match, the counter ends at the file's line count.
                    int lineNumber = 0;
                    foreach (var line in File.ReadLines(SelectedTranslationItem.FilePath))
                    {
                        lineNumber++;
                        if (line.Contains("name=\"" + LocKeyValue + "\""))
                        {
                            break;
                        }
                    }
                    // Disposing the Process object right after Start releases only this handle;
                    // the started editor keeps running.
                    using (Process notepadProcess = new Process())
                    {
                        notepadProcess.StartInfo.FileName = "notepad++.exe";
                        notepadProcess.StartInfo.Arguments = "\"" + SelectedTranslationItem.FilePath + "\"" + $" -n{lineNumber}";
                        notepadProcess.Start();
                    }
                }
                catch (Exception)
                {
                    // Reached when reading the file or starting the first editor with a line
                    // number throws; the same editor is then tried without a line number.
                    try
                    {
                        using (Process notepadProcess = new Process())
                        {
                            notepadProcess.StartInfo.FileName = "notepad++.exe";
                            notepadProcess.StartInfo.Arguments = "\"" + SelectedTranslationItem.FilePath + "\"";
                            notepadProcess.Start();
                        }
                    }
                    catch (Exception)
                    {
                        // The last attempt uses a second editor program. If that also fails, the
                        // error is logged and shown to the user.
                        try
                        {
                            using (Process notepadProcess = new Process())
                            {
                                notepadProcess.StartInfo.FileName = "notepad.exe";
                                notepadProcess.StartInfo.Arguments = "\"" + SelectedTranslationItem.FilePath + "\"";
                                notepadProcess.Start();
                            }
                        }
                        catch (Exception error)
                        {
                            Logger.LogError("Opening file in Notepad++ failed", error);
                            m_messageBoxVM.ShowErrorMessage("Opening file in Notepad++ failed");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that opens the history popup.
        /// </summary>
        private void ShowHistoryAction ()
        {
            IsHistoryListPopupVisible = true;
        }

        #endregion History Methods
        #region Fields

        /// <summary>
        /// Starts as Disabled, matching the initial button text in m_EditButtonText.
        /// </summary>
        private EditButtonStatusEnum m_EditButtonStatus = EditButtonStatusEnum.Disabled;

        private bool m_tabsEnabled = true;

        private string m_EditButtonText = EditButtonDisabledText;

        /// <summary>
        /// Starts as an empty string, so the null and empty checks on the key see empty text before
        /// anything is typed.
        /// </summary>
        private string m_LocKeyValue = "";

        #endregion Fields
    }
}
