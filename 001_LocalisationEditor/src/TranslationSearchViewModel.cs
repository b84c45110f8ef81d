/*
 * Drives the tab that searches translation text for a word or phrase and lists every key whose
 * translation matches. FindTranslations records the search in history, asks
 * TranslationSearchHandler synchronously for matches, and copies them into Translations for the
 * grid. RedirectToSearchKeyTab hands a chosen key to the key search tab through the shared data
 * holder and switches tabs through the parent view model. Up and down commands browse a saved
 * search history, keeping the typed text to restore, and the down command can move focus into the
 * result grid.
 */
using LocalisationEditor.LocalisationEditorDialog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LocalisationEditor
{
    public class TranslationSearchViewModel : NotificationObject, ITabViewModel, IFocusSetter, IHistoryHandler
    {
        #region Constant Fields
        private const string HistoryFileName = "TranslationSearchHistory.txt";

        #endregion Constant Fields
        #region Protected Fields

        protected MessageBoxViewModel m_messageBoxVM;

        #endregion Protected Fields
        #region Fields

        private readonly string HistoryFilePath;

        private TranslationSearchHandler m_searchHandler;

        private SearchHistoryHandler m_searchHistory;

        private LocalisationEditorSettings m_settings;

        private IDialogService m_dialogService;

        private DataHolderSubViewModel m_dataHolderVM;

        /// <summary>
        /// The parentVM argument cast with as; it is null when nothing or another type is passed,
        /// and RedirectToSearchKeyTab needs it to switch tabs.
        /// </summary>
        private MainWindowViewModel m_parentViewModel;

        /// <summary>
        /// Set after a search that found rows, or when no history entry is selected; the down
        /// command then moves focus into the grid.
        /// </summary>
        private bool m_canMoveFocusToGrid;

        private bool m_isHistoryListPopupVisible;

        /// <summary>
        /// Passed to the handler with every search and used to choose the hint shown when nothing
        /// matches.
        /// </summary>
        private bool m_caseSensitive;

        #endregion Fields
        #region Properties

        public ObservableCollection<string> SearchHistory { get; set; }

        public TranslationObject ResultTranslationSelectedItem { get; set; }

        public FileGroupViewModel FileGroupVM { get; set; }

        public Action SetFocusToGrid { get; set; }

        public Action SetCaretToEnd { get; set; }

        public Action SelectAllText { get; set; }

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

        public string SearchValue
        {
            get
            {
                return m_searchValue;
            }

            set
            {
                SetAndRaise(ref m_searchValue, value, "SearchValue");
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

        public bool CaseSensitive
        {
            get
            {
                return m_caseSensitive;
            }

            set
            {
                SetAndRaise(ref m_caseSensitive, value, "CaseSensitive");
            }
        }

        public IDelegateCommand ShowHistoryCommand { get; set; }

        public IDelegateCommand SearchCommand { get; set; }

        public IDelegateCommand HistoryCommandUp { get; set; }

        public IDelegateCommand HistoryCommandDown { get; set; }

        #endregion Properties
        #region Constructors

        /// <summary>
        /// dataHolder must hold at least three items: the data holder at index 0, the message box
        /// at index 1 and, optionally, a file group view model at index 2. ElementAt throws when an
        /// index is missing.
        /// </summary>
        public TranslationSearchViewModel(
            LocalisationEditorSettings settings,
            ObservableCollection<object> dataHolder,
            IDialogService dialogService,
            int tabIndex,
            object parentVM = null)
        {
            m_settings = settings;
            m_dialogService = dialogService;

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

            m_parentViewModel = parentVM as MainWindowViewModel;

            // A separate file name keeps this tab's history apart from the key search tab's
            // history.
            HistoryFilePath = SettingsHelper.DataFolder + "\\" + HistoryFileName;

            m_searchHistory = new SearchHistoryHandler(HistoryFilePath, m_settings);
            m_searchHistory.HistoryCollectionChangedEvent += M_searchHistory_HistoryCollectionChangedEvent;
            SearchHistory = m_searchHistory.SearchHistory;

            m_searchHandler = new TranslationSearchHandler(m_settings);

            SearchCommand = DelegateCommand.Create(FindTranslations);
            HistoryCommandUp = DelegateCommand.Create(SetNextHistoryLocKeyValue);
            HistoryCommandDown = DelegateCommand.Create(SetPreviousHistoryLocKeyValue);
            ShowHistoryCommand = DelegateCommand.Create(ShowHistoryAction);
        }

        #endregion Constructors
        #region Methods

        /// <summary>
        /// Picking an entry from the history popup closes the popup and searches for that entry at
        /// once.
        /// </summary>
        public void HistoryObjectSelected(string selectedItem)
        {
            IsHistoryListPopupVisible = false;
            SearchValue = selectedItem;
            FindTranslations();
        }

        public void FileGroupComboBoxChanged()
        {
            // An empty or null search value leaves the current results in place.
            if (SearchValue != null && SearchValue != string.Empty)
            {
                FindTranslations();
            }
        }

        public void SaveWhenClosed()
        {
            m_searchHistory.SaveKeyHistory();
        }

        /// <summary>
        /// Method that is called when the FindByTranslation-tab is chosen as active tab.
        /// </summary>
        public void Activated()
        {
            Logger.Log("TranslationSearchViewModel: FindByTranslation-tab is set to active");
            // The search reruns on every activation with a non-empty value. The count message
            // below then replaces the message the search itself showed.
            if (SearchValue != null && SearchValue != string.Empty)
            {
                FindTranslations();
            }
            if (Translations.Count == 0)
            {
                m_messageBoxVM.ShowHelpMessage("Search for translations using a word or a phrase");
            }
            else
            {
                m_messageBoxVM.ShowHelpMessage($"{Translations.Count} translations found, double click a key to see all " +
                    $" of its translations");
            }
        }

        /// <summary>
        /// Starts the find translation based on set value and handles the results and possible errors.
        /// </summary>
        public void FindTranslations()
        {
            // History is updated before searching, so a search that throws is still recorded.
            m_searchHistory.UpdateKeySearchHistory(SearchValue);

            try
            {
                // Synchronous. The grid is cleared only after the handler returns, so on an error
                // the catch block clears it instead.
                m_searchHandler.FindTranslationKeys(SearchValue, CaseSensitive);
                Translations.Clear();
                AddTranslations(m_searchHandler.Translations);
                SelectAllText?.Invoke();

                // Example: zero matches with CaseSensitive on shows the hint to retry without case
                // sensitivity; with it off, only the no-match text is shown.
                if (Translations.Count > 0)
                {
                    m_canMoveFocusToGrid = true;
                    m_messageBoxVM.ShowHelpMessage($"{Translations.Count} translations found, double click a key to " +
                        $"see all of its translations");
                }
                else if (Translations.Count == 0 && CaseSensitive)
                {
                    m_messageBoxVM.ShowHelpMessage($"No keys with a translation including \"{SearchValue}\" were found. " +
                        $"Have you tried searching without case sensitivity?");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage($"No keys with a translation including \"{SearchValue}\" were found");
                }
            }
            catch (LocalisationEditorException error)
            {
                m_messageBoxVM.ShowErrorMessage(error);
                Translations.Clear();

                // An error flagged with Exit is logged as a crash and shuts the application down;
                // any other error is logged and the tab stays usable.
                if (error.Exit)
                {
                    Logger.LogCrash("Application crashing error", error);
                    System.Windows.Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError("Application ran into an exception", error);
                }
            }
        }

        /// <summary>
        /// Hands the selected key to the key search tab. IsValueFromTab makes that tab's Activated
        /// load and search the key. A result row must be selected.
        /// </summary>
        public void RedirectToSearchKeyTab()
        {
            // The key and the flag are set before the tab index changes, so they are already in
            // place when the key search tab reads them.
            m_dataHolderVM.LocalisationKey = ResultTranslationSelectedItem.LocKey;
            m_dataHolderVM.IsValueFromTab = true;
            m_messageBoxVM.ShowHelpMessage($"Key \"{m_dataHolderVM.LocalisationKey}\" selected. Editing enabled.");

            m_parentViewModel.SelectedTabIndex = (int)TabIndex.KeySearchTabIndex;
            Logger.Log("TranslationSearchViewModel: Redirected to SearchAndEdit-tab");
        }

        /// <summary>
        /// Unlike the key search tab, every row is added, without filtering on KeyFound.
        /// </summary>
        protected void AddTranslations(List<TranslationObject> translationList)
        {
            foreach (TranslationObject temp in translationList)
            {
                Translations.Add(new TranslationObject(temp));
            }
        }

        #endregion Methods
        #region History Methods

        /// <summary>
        /// Gets the next localisation key from history list and sets it for current localisation key.
        /// </summary>
        protected void SetNextHistoryLocKeyValue ()
        {
            // The typed text is saved only on the first step into history, when Index is still -1.
            if (m_searchHistory.Index == -1)
            {
                m_inputKey = SearchValue;
            }

            // Cleared so that the next down press steps back through history instead of jumping
            // into the grid.
            m_canMoveFocusToGrid = false;
            SearchValue = m_searchHistory.ActiveToNext();
            SetCaretToEnd.Invoke();
        }

        /// <summary>
        /// Gets the previous localisation key from history list and sets it for current localisation key.
        /// </summary>
        protected void SetPreviousHistoryLocKeyValue()
        {
            // With no history entry selected, a down press moves focus to the grid.
            if (m_searchHistory.Index == -1)
            {
                m_canMoveFocusToGrid = true;
            }
            if (m_canMoveFocusToGrid)
            {
                // The flag is left set, so later down presses keep moving focus to the grid until
                // an up press clears it.
                SetFocusToGrid.Invoke();

                return;
            }
            // When ActiveToPrevious returns null at the end of the list, the text typed before
            // browsing is restored.
            string temp = m_searchHistory.ActiveToPrevious();

            if (temp != null)
            {
                SearchValue = temp;
            }
            else
            {
                SearchValue = m_inputKey;
            }
            SetCaretToEnd.Invoke();
        }

        /// <summary>
        /// Event callback that changes the history list displayed from auto completing functionality.
        /// </summary>
        private void M_searchHistory_HistoryCollectionChangedEvent(object sender, ObservableCollection<string> history)
        {
            // SearchHistory has no change notification of its own, so the event is raised here by
            // hand after replacing the reference.
            SearchHistory = history;
            RaisePropertyChanged("SearchHistory");
        }

        /// <summary>
        /// Method that opens the history popup.
        /// </summary>
        private void ShowHistoryAction()
        {
            IsHistoryListPopupVisible = true;
        }

        #endregion History Methods
        #region Fields

        /// <summary>
        /// Starts as an empty string, so Activated and the combo box handler skip searching until
        /// something is entered.
        /// </summary>
        private string m_searchValue = "";

        private bool m_tabsEnabled = true;

        #endregion Fields
        #region Properties

        public ObservableCollection<TranslationObject> Translations { get; set; }
            = new ObservableCollection<TranslationObject>();

        #endregion Properties
        #region Fields

        /// <summary>
        /// Text typed before history browsing started, restored when the down command runs past the
        /// last entry.
        /// </summary>
        private string m_inputKey = "";

        #endregion Fields
    }
}
