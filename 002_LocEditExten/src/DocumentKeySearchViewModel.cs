using LocalisationEditor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LocEditExten
{
    /// <summary>
    /// Searches for localised keys in current document window.
    /// </summary>
    public class DocumentKeySearchViewModel : NotificationObject, ITabViewModel
    {
        /// <summary>
        /// Control datagrid item tab enables.
        /// </summary>
        private bool m_tabsEnabled = true;

        private bool m_isSearchActive;
        private object m_searchLock = new object();

        /// <summary>
        /// SearchAndEdit settings.
        /// </summary>
        private LocalisationEditorSettings m_settings;

        /// <summary>
        /// SearchAndEdit data holder submodel. Handles and synchronizes data between submodels.
        /// </summary>
        private DataHolderSubViewModel m_dataHolderVM;

        /// <summary>
        /// SearchAndEdit message box viewmodel to post feedback to.
        /// </summary>
        private MessageBoxViewModel m_messageBoxVM;

        /// <summary>
        /// Extension tab control viewmodel to use for switching between tabs.
        /// </summary>
        private MainControlViewModel m_parentVM;

        /// <summary>
        /// Observable translations to show in DataGrid.
        /// </summary>
        private ObservableCollection<TranslationItem> m_translations;

        /// <summary>
        /// Latest document path.
        /// </summary>
        private string m_latestDocumentPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentKeySearchViewModel"/> class.
        /// </summary>
        /// <param name="settings">SearchAndEdit reference to settings.</param>
        /// <param name="subViewModel">Submodel list to search for used submodels.</param>
        /// <param name="tabIndex">Tab positiion to determine which tab is being relayed the commands from.</param>
        /// <param name="parentVM">Parent model reference for getting info about prime file and switching between tabs.</param>
        public DocumentKeySearchViewModel(LocalisationEditorSettings settings, ObservableCollection<object> subViewModel,
            int tabIndex, IMainViewModel parentVM = null)
        {
            // The submodel list must hold the data holder at index 0 and the message box at index
            // 1; ElementAt throws if fewer items are given, and a wrong type leaves the field null
            // and fails later on use.
            m_dataHolderVM = subViewModel.ElementAt(0) as DataHolderSubViewModel;
            m_messageBoxVM = subViewModel.ElementAt(1) as MessageBoxViewModel;
            m_parentVM = parentVM as MainControlViewModel;
            m_settings = settings;

            Translations = new ObservableCollection<TranslationItem>();

            SearchDocumentForKeysCommand = DelegateCommand.Create(SearchDocumentForKeysAction);
            JumpToDocumentCommand = DelegateCommand.Create(JumpToDocumentAction);

            // Registers this search so the toolbar command runs it; DocumentKeySearchCommand
            // copies this delegate at its construction, so this view model must be created first.
            VsServiceHandler.Instance.GetAllDocumentKeysAction = SearchDocumentForKeysAction;
        }

        /// <summary>
        /// Gets or sets a value indicating whether search tab is enabled in the gui.
        /// </summary>
        public bool TabEnabled
        {
            get { return m_tabsEnabled; }
            set { SetAndRaise(ref m_tabsEnabled, value); }
        }

        /// <summary>
        /// Gets or sets observable translation items to show in datagrid.
        /// </summary>
        public ObservableCollection<TranslationItem> Translations
        {
            get { return m_translations; }
            set { SetAndRaise(ref m_translations, value); }
        }

        /// <summary>
        /// Gets or sets the selected item of the datagrid found expressions.
        /// </summary>
        public TranslationItem ResultDataGridSelectedItem { get; set; }

        /// <summary>
        /// Gets or sets DelegateCommand for searching localisation keys in document.
        /// </summary>
        public IDelegateCommand SearchDocumentForKeysCommand { get; set; }

        /// <summary>
        /// Gets or sets DelegateCommand for jumping to a key from searchDocument tab.
        /// </summary>
        public IDelegateCommand JumpToDocumentCommand { get; set; }

        /// <summary>
        /// Tab was changed to this tab from another.
        /// </summary>
        public void Activated()
        {
            // Re-runs the last search when a key was edited on another tab, but only if a document
            // was searched before.
            if (m_dataHolderVM.IsKeyEdited && m_latestDocumentPath != null)
            {
                m_dataHolderVM.IsKeyEdited = false;
                SearchDocumentForKeysAsync(isUpdateSearch: true);
            }
            m_messageBoxVM.ShowHelpMessage("Search the open document for keys by pressing 'Find Keys in Document'-button or the toolbar-button");
        }

        /// <summary>
        /// Save current localisation keys when Visual Studio is being closed.
        /// </summary>
        public void SaveWhenClosed()
        {
        }

        /// <summary>
        /// Filegroup combobox value changed.
        /// </summary>
        public void FileGroupComboBoxChanged()
        {
        }

        public void RedirectToSearchKeyTab()
        {
            // Throws NullReferenceException when no row is selected.
            m_dataHolderVM.LocalisationKey = ResultDataGridSelectedItem.Translation.LocKey;
            m_dataHolderVM.IsValueFromTab = true;
            m_messageBoxVM.ShowHelpMessage($"Key \"{m_dataHolderVM.LocalisationKey}\" selected. Editing enabled.");
            m_parentVM.SelectedTabIndex = (int)TabIndex.KeySearchTabIndex;
            Logger.Log($"DocumentKeySearchViewModel: Redirected to SearchAndEdit-tab");
        }

        /// <summary>
        /// Search action handler. Starts the search asynchronously.
        /// </summary>
        private void SearchDocumentForKeysAction()
        {
            SearchDocumentForKeysAsync(isUpdateSearch: false);
        }
 
        /// <summary>
        /// Search for all localisation keys in document action handler.
        /// </summary>
        public void SearchDocumentForKeys(bool isUpdateSearch)
        {
            SearchAndEditHandler searchHandler = new SearchAndEditHandler(m_settings);
            try
            {
                if (SettingsHelper.GetPrimary(m_settings) != null)
                {
                    Translations.Clear();
                    // The out argument records the searched document so Activated can repeat the
                    // search later.
                    Translations = VsServiceHandler.Instance.FindAllKeysInDocument(out m_latestDocumentPath, isUpdateSearch);
                    foreach (TranslationItem item in Translations)
                    {
                        if (m_settings.DocumentKeySearchOnlyPrimary)
                        {
                            item.Translation = searchHandler.FindTranslationFromPrimaryFile(item.Translation.LocKey);
                        }
                        else
                        {
                            // The primary file is searched first; the loop then tries each in-use
                            // file only while the key is still not found.
                            item.Translation = searchHandler.FindTranslationFromPrimaryFile(item.Translation.LocKey);
                            foreach (LocalisationEditorFileInfo fileInfo in m_settings.ResourceFiles)
                            {
                                if (fileInfo.InSearchUse && !item.Translation.KeyFound)
                                {
                                    item.Translation = searchHandler.FindTranslationFromGivenFile(fileInfo.FilePath, item.Translation.LocKey);
                                }
                            }
                            // Falls back to the primary-file result so a not-found key still
                            // carries the primary-file lookup result.
                            if (!(item.Translation.KeyFound))
                            {
                                item.Translation = searchHandler.FindTranslationFromPrimaryFile(item.Translation.LocKey);
                            }
                        }
                    }
                    m_messageBoxVM.ShowHelpMessage($"{Translations.Count} keys found in current document");
                    if (Translations.Count() > 0)
                    {
                        m_parentVM.SelectedTabIndex = (int)TabIndex.DocumentSearchTabIndex;
                    }
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
        }

        public void JumpToDocumentAction()
        {
            try
            {
                VsServiceHandler.Instance.SelectKeyFromDocument(ResultDataGridSelectedItem);
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
        }

        private async Task SearchDocumentForKeysAsync(bool isUpdateSearch)
        {
            // The flag stops a second search from starting while one is awaiting; the lock only
            // guards the check-and-set, and the flag is cleared in finally so an exception does
            // not block later searches.
            lock (m_searchLock)
            {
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
                if (SettingsHelper.GetPrimary(m_settings) == null)
                {
                    m_messageBoxVM.ShowErrorMessage($"Primary not set");
                    return;
                }
                Translations.Clear();
                ObservableCollection<TranslationItem> translationItems = VsServiceHandler.Instance.FindAllKeysInDocument(out m_latestDocumentPath, isUpdateSearch);
                SearchAndEditHandler searchHandler = new SearchAndEditHandler(m_settings);
                // Capacity comes from Translations, which was just cleared, so it starts at zero;
                // the list still grows as needed.
                List<TranslationObject> translations = new List<TranslationObject>(Translations.Count);
                foreach (TranslationItem item in translationItems)
                {
                    translations.Add(item.Translation);
                }
                // Results are mapped back by position, so the handler must return one translation
                // per input, in the same order.
                translations = await searchHandler.FindTranslationsFromInUseFilesAsync(translations);
                int i = 0;
                foreach (TranslationItem item in translationItems)
                {
                    item.Translation = translations[i++];
                }
                // Replacing the collection raises one change notification instead of one per item.
                Translations = translationItems;
                SetSearchResultMessage();
                if (Translations.Count() > 0)
                {
                    m_parentVM.SelectedTabIndex = (int)TabIndex.DocumentSearchTabIndex;
                }
            }
            catch (LocalisationEditorException ex)
            {
                m_messageBoxVM.ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every path, including the early return when no primary file is set.
                m_isSearchActive = false;
            }
        }

        /// <summary>
        /// Set result message to message box view. Simplifies the search action.
        /// </summary>
        private void SetSearchResultMessage()
        {
            // An empty result is shown as an error rather than a help message.
            if (Translations.Count > 0)
            {
                int notFoundCount = TranslationsHasNotFoundKeys();
                if (notFoundCount > 0)
                {
                    m_messageBoxVM.ShowHelpMessage($"{Translations.Count} keys found, {notFoundCount} weren't found in resource files.");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage($"{Translations.Count} keys found in current document.");
                }
            }
            else
            {
                m_messageBoxVM.ShowErrorMessage("No keys were found in this document!");
            }
        }

        /// <summary>
        /// Find out how many translations were not found in search.
        /// </summary>
        /// <returns>Returns 0 if all keys are in use.</returns>
        private int TranslationsHasNotFoundKeys()
        {
            int result = 0;
            foreach (TranslationItem translationItem in Translations)
            {
                if (!translationItem.Translation.KeyFound)
                {
                    result++;
                }
            }
            return result;
        }
    }
}
