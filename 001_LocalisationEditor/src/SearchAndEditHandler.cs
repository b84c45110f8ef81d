/*
 * Looks up localisation keys across the resource files listed in the settings, and writes edited
 * or new translations back to those files. A search first clears the shared state. A key
 * containing '*' lists matching key names from the primary file. Any other key looks up the exact
 * key in each in-search-use file; if none is found, the search falls back to a "*key*" listing.
 * SetKeySearchResultType then turns Translations and KeySearchResults into SearchResult. Later
 * calls depend on that state: CheckTranslationObjectchanges compares grid rows against
 * Translations, and EditKey writes validated rows and then replaces Translations. Reading goes
 * through ResxKeyFinder and writing through ResxFileWriter, each on a FileStream opened per file.
 * Most failures are logged and rethrown as non-critical LocalisationEditorException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LocalisationEditor
{
    public class SearchAndEditHandler : ISearchAndEditHandler
    {
        #region Variable
        /// <summary>
        /// Supplies ResourceFiles with their InSearchUse and PrimarySearchFile flags, and is handed
        /// to every ResxKeyFinder created here.
        /// </summary>
        private LocalisationEditorSettings m_settings       = null;
        /// <summary>
        /// Key of the latest search or edit. SearchFile, the parameterless SearchMatchingKeys and
        /// the async search tasks read it instead of taking it as an argument.
        /// </summary>
        private string                     m_keyValue       = null;
        /// <summary>
        /// Serialises Translations.Add calls from the parallel tasks in FindKeyTranslationsAsync,
        /// because List&lt;T&gt; does not support concurrent writers.
        /// </summary>
        private object                     m_translationsLock = new object();
        #endregion

        #region Properties
        /// <summary>
        /// Set before the key is validated, so it also holds a null or empty key that was rejected.
        /// </summary>
        public string                    LastKey            { get; private set; } = null;
        /// <summary>
        /// Becomes true only after a wildcard search finishes without throwing; every search resets
        /// it to false first.
        /// </summary>
        public bool                    LastStarSearch       { get; set; }         = false;
        /// <summary>
        /// Matching key names. SearchMatchingKeys replaces this list with the finder's list, while
        /// AddMatchingKeysToList appends to the current one.
        /// </summary>
        public List<string>              KeySearchResults   { get; set; }         = new List<string>();
        /// <summary>
        /// Only SetKeySearchResultType changes this, so it describes the last classified search.
        /// </summary>
        public SearchResultType          SearchResult       { get; private set; } = SearchResultType.NonFound;
        /// <summary>
        /// One row per searched file, added in settings order by the sync search and in task
        /// completion order by the async search.
        /// </summary>
        public List<TranslationObject>   Translations       { get; set; }         = new List<TranslationObject>();    
        #endregion

        #region Public Methods
        public SearchAndEditHandler(LocalisationEditorSettings settings)
        {
            m_settings = settings;
        }
        
        /// <summary>
        /// Searches the localization keys from the all of the in use files in settings
        /// </summary>
        /// <param name="keyValue"></param>
        public void FindKeyTranslations(string keyValue)
        {
            // State is reset before the key is checked, so a rejected or failed search leaves both
            // result lists empty.
            LastKey     = keyValue;
            Translations.Clear();
            KeySearchResults.Clear();
            m_keyValue  = keyValue;
            LastStarSearch = false;

            // Null and empty keys are rejected only after the reset above has already run.
            if (keyValue == null || keyValue == string.Empty)
            {
                throw new LocalisationEditorException("Please give a key before searching", /*isCritical*/ false);
            }

            // if the string has a wildcard, we should set a flag and do a mass key search
            if (keyValue.Contains('*'))
            {
                // The primary file is looked up outside the try, so an InvalidOperationException
                // from GetPrimarySearchFile reaches the caller unwrapped.
                string priFilePath = GetPrimarySearchFile().FilePath;
                try
                {
                    // A wildcard search scans only the primary file; for example "btn_*" lists the
                    // primary file's keys that match the pattern. Translations stays empty, so the
                    // result can only be Keys or NonFound.
                    using (FileStream priFile = File.Open(priFilePath, FileMode.Open, FileAccess.Read))
                    {
                        SearchMatchingKeys(priFile);
                        SetKeySearchResultType();
                        LastStarSearch = true;
                    }
                }
                catch (UnauthorizedAccessException uoae)
                {
                    Logger.LogError("SearchEditHandler: Failed to open file", uoae);
                    throw new LocalisationEditorException("Unauthorized to open file \"" + LocalisationEditorFileInfoHelper.GetFileNameFromPath(priFilePath) + "\" ",/*isCritical*/ false);
                }
                catch(Exception e)
                {
                    Logger.LogError("SearchEditHandler: File can't be opened", e);
                    throw new LocalisationEditorException("Failed to open file \"" + LocalisationEditorFileInfoHelper.GetFileNameFromPath(priFilePath) + "\" ", /*isCritical*/ false);
                }
                
            }
            else
            {
                // Only UnauthorizedAccessException is wrapped on this path; any other IO error
                // from File.Open reaches the caller as is.
                try
                {
                    // finding translation from in use files
                    foreach (LocalisationEditorFileInfo file in m_settings.ResourceFiles)
                    {
                        // Files not in search use are skipped, so they get no row in Translations.
                        if (file.InSearchUse)
                        {
                            using (FileStream fs = File.Open(file.FilePath, FileMode.Open, FileAccess.Read))
                            {
                                SearchFile(fs, file);
                            }
                        }
                    }
                    // Sets Translations when at least one row has a non-null Translation, and
                    // NonFound otherwise, because KeySearchResults is still empty here.
                    SetKeySearchResultType();

                    // no key was found, create list from matching keys
                    if (SearchResult == SearchResultType.NonFound)
                    {
                        // The fallback scans the primary file only and wraps the key in asterisks,
                        // so "ok" becomes the pattern "*ok*".
                        using (FileStream fs = File.Open(GetPrimarySearchFile().FilePath, FileMode.Open, FileAccess.Read))
                        {
                            SearchMatchingKeys(fs, "*" + m_keyValue + "*");
                        }
                        // Yields Keys when the fallback found partial matches, and otherwise
                        // NonFound.
                        SetKeySearchResultType();
                    }
                }
                catch (UnauthorizedAccessException uoae)
                {
                    Logger.LogError("SearchEditHandler: Unauthorized to open file", uoae);
                    throw new LocalisationEditorException("Unauthorized to open file included in search", /*isCritical*/ false);
                }
            }
        }

        /// <summary>
        /// Searches the localization keys from the all of the in use files in settings
        /// </summary>
        /// <param name="keyValue"></param>
        public async Task FindKeyTranslationsAsync(string keyValue)
        {
            // Same reset and validation as the synchronous search, so both leave identical state
            // on failure.
            LastKey = keyValue;
            Translations.Clear();
            KeySearchResults.Clear();
            m_keyValue = keyValue;
            LastStarSearch = false;

            if (keyValue == null || keyValue == string.Empty)
            {
                throw new LocalisationEditorException("Please give a key before searching", /*isCritical*/ false);
            }

            // if the string has a wildcard, we should set a flag and do a mass key search
            if (keyValue.Contains('*'))
            {
                // As in the sync version, only the primary file is scanned for a wildcard key, and
                // this lookup sits outside the try.
                string priFilePath = GetPrimarySearchFile().FilePath;
                try
                {
                    using (FileStream priFile = File.Open(priFilePath, FileMode.Open, FileAccess.Read))
                    {
                        SearchMatchingKeys(priFile);
                        SetKeySearchResultType();
                        LastStarSearch = true;
                        // Returning from inside the using still disposes the stream, and it skips
                        // the parallel path below.
                        return;
                    }
                }
                catch (UnauthorizedAccessException uoae)
                {
                    Logger.LogError("SearchEditHandler: Failed to open file", uoae);
                    throw new LocalisationEditorException("Unauthorized to open file \"" + LocalisationEditorFileInfoHelper.GetFileNameFromPath(priFilePath) + "\" ", /*isCritical*/ false);
                }
                catch (Exception e)
                {
                    Logger.LogError("SearchEditHandler: File can't be opened", e);
                    throw new LocalisationEditorException("Failed to open file \"" + LocalisationEditorFileInfoHelper.GetFileNameFromPath(priFilePath) + "\" ", /*isCritical*/ false);
                }
            }

            // The array is sized to every resource file, not just the in-use ones. Every slot gets
            // a task, so Task.WhenAll never sees a null entry.
            Task[] tasks = new Task[m_settings.ResourceFiles.Count];

            try
            {
                // Async
                for (int i = 0; i < m_settings.ResourceFiles.Count; ++i)
                {
                    // Index i walks ResourceFiles in the same order as tasks, so slot i always
                    // belongs to the i-th file.
                    LocalisationEditorFileInfo file = m_settings.ResourceFiles.ElementAt(i);
                    if (file.InSearchUse)
                    {
                        // The file is passed as the task's state object and read back as
                        // inputObject inside the lambda.
                        tasks[i] = Task.Factory.StartNew((inputObject) =>
                        {
                            LocalisationEditorFileInfo fileInfo = inputObject as LocalisationEditorFileInfo;

                            if (fileInfo != null)
                            {
                                using (FileStream fs = File.Open(fileInfo.FilePath, FileMode.Open, FileAccess.Read))
                                {
                                    // Each task opens its own stream and finder, so tasks share
                                    // nothing except m_keyValue and Translations.
                                    ResxKeyFinder finder = new ResxKeyFinder(fs, m_settings);
                                    finder.FindExactValue(m_keyValue);

                                    // Without this lock, concurrent Add calls on Translations
                                    // could corrupt the list; the order of rows follows which task
                                    // finishes first.
                                    lock (m_translationsLock)
                                    {
                                        Translations.Add(new TranslationObject(fileInfo.FileLanguage, finder.Translation, fileInfo.FileName, finder.Comment, fileInfo.FilePath, finder.KeyFound, fileInfo.PrimarySearchFile, m_keyValue));
                                    }
                                }
                            }
                        }, file);
                    }
                    else
                    {
                        // Files not in search use get an already completed task and add no row.
                        tasks[i] = Task.CompletedTask;
                    }
                }

                // If any task threw, awaiting WhenAll rethrows one of those exceptions here; only
                // UnauthorizedAccessException is translated by the catch below.
                await Task.WhenAll(tasks);

                SetKeySearchResultType();

                // no key was found, create list from matching keys
                if (SearchResult == SearchResultType.NonFound)
                {
                    // Unlike the sync fallback, this loop scans every resource file, including
                    // files not in search use, and appends to one list. A key found in several
                    // files therefore appears several times until RemoveDuplicates runs.
                    foreach (LocalisationEditorFileInfo file in m_settings.ResourceFiles)
                    {
                        using (FileStream fs = File.Open(file.FilePath, FileMode.Open, FileAccess.Read))
                        {
                            AddMatchingKeysToList(fs, "*" + m_keyValue + "*");
                        }
                    }
                    // The appended partial matches decide the result: Keys if any were found,
                    // otherwise NonFound.
                    SetKeySearchResultType();
                }

                // Runs on every non-wildcard path. The new list follows the HashSet's enumeration
                // order, which is not specified to keep the original order.
                KeySearchResults = RemoveDuplicates();
            }
            catch (UnauthorizedAccessException uoae)
            {
                Logger.LogError("SearchEditHandler: Unauthorized to open file", uoae);
                throw new LocalisationEditorException("Unauthorized to open file included in search", /*isCritical*/ false);
            }
        }

        /// <summary>
        /// Removes duplicates from KeySearchResults
        /// </summary>
        private List<string> RemoveDuplicates()
        {
            // Builds a fresh list with each distinct key once; for example ["a","b","a"] gives two
            // entries.
            return new HashSet<string>(KeySearchResults).ToList();
        }

        /// <summary>
        /// Checks if user has changed translations in keytab.
        ///
        /// If changes has been made compare returns all changed keys, otherwise if all keys match an empty collection will be returned.
        /// </summary>
        /// <param name="newTranslations">ObservableCollection of TranslationObjects, from the data grid</param>
        public ObservableCollection<TranslationObject> CheckTranslationObjectchanges(ObservableCollection<TranslationObject> newTranslations)
        {
            // Each grid row is compared with every stored row that has the same FilePath. Rows
            // whose path has no stored match never reach the result.
            ObservableCollection<TranslationObject> returnSet = new ObservableCollection<TranslationObject>();

            foreach (TranslationObject newItem in newTranslations)
            {
                foreach (TranslationObject oldItem in Translations)
                {
                    if (newItem.FilePath == oldItem.FilePath)
                    {
                        // Rows whose key exists in the file count only as edits when their
                        // translation or comment changed.
                        if (newItem.KeyFound)
                        {
                            if(newItem.Translation != oldItem.Translation || newItem.Comment != oldItem.Comment)
                            {
                                // Clearing an existing translation aborts the whole check by
                                // throwing, and the partly built returnSet is discarded.
                                if ((newItem.Translation == null || newItem.Translation == string.Empty))
                                {
                                    throw new LocalisationEditorException("Cannot edit a empty translation, please use deletion tab to remove key from a file!", /*isCritical*/ false);
                                }

                                // Only one differing case is dropped: equal translations, old
                                // comment null and new comment empty, which is the grid turning
                                // null into "". For example, old ("Hi", null) and new ("Hi", "")
                                // is skipped, while new ("Hi", "x") is kept.
                                if (!(newItem.Translation == oldItem.Translation) || oldItem.Comment != null || (newItem.Comment != null && !(newItem.Comment == string.Empty)))
                                {
                                    // A copy is returned so that later edits to the grid row do
                                    // not change the collected change set.
                                    returnSet.Add(new TranslationObject(newItem));

                                    Logger.LogKeyChange(
                                        "File \"" + newItem.FilePath + "\"\r\n" +
                                        "Change:\r\n" +
                                        "Key \"" + oldItem.LocKey + "\"\r\n" +
                                        "Translation \"" + oldItem.Translation + "\" -> \"" + newItem.Translation + "\"\r\n" +
                                        "Comment \"" + oldItem.Comment + "\" -> \"" + newItem.Comment + "\"\r\n");
                                }
                            } 
                        }
                        else
                        {                    
                            // For a file that lacks the key, a row counts as an addition only when
                            // the user typed a translation or a comment.
                            if ((newItem.Comment != null && !(newItem.Comment == string.Empty)) || (newItem.Translation != null && !(newItem.Translation == string.Empty)))
                            {
                                // A comment typed without a translation is rejected, because the
                                // key would be added to the file without a value.
                                if ((newItem.Translation == null  || newItem.Translation == string.Empty))
                                {
                                    throw new LocalisationEditorException("A Key in a file must have a translation!", /*isCritical*/ false);
                                }
                                returnSet.Add(new TranslationObject(newItem));
                            }
                        }
                    }
                }
            }
            return returnSet;
        }

        /// <summary>
        /// Performs the edit for translations
        /// </summary>
        /// <param name="newTranslations"></param>
        /// <param name="keyValue"></param>
        public void EditKey(List<TranslationObject> newTranslations, string keyValue)
        {
            // EditElement below reads m_keyValue, so this must be set before the write pass.
            m_keyValue = keyValue;
            // The rows are gone through twice: the first pass only checks them, so a bad row
            // stops the edit before any file is written, and the second pass writes them.
            foreach (bool write in new[] { false, true })
            foreach (TranslationObject translation in newTranslations)
            {
                // A comment without a translation is rejected in the check pass, before any file
                // has been written.
                if (translation.Comment != null && !(translation.Comment == string.Empty))
                {
                    if(translation.Translation == null || translation.Translation == string.Empty)
                    {
                        KeySearchResults.Clear();
                        keyValue = null;
                        throw new LocalisationEditorException("Translation can't only include a comment, no changes were made.", /*isCritical*/ false);
                    }
                }

                // Does the translation and comment have no hidden characters to edit resx correctly
                if (!CheckTranslationChanges(translation.Translation))
                {
                    KeySearchResults.Clear();
                    keyValue = null;
                    throw new LocalisationEditorException(translation.Translation + " is not a valid translation, no changes were made.", /*isCritical*/ false);
                }

                // Null or empty comments pass; only '<' and '>' make a comment fail.
                if(!CheckCommentChanges(translation.Comment))
                {
                    KeySearchResults.Clear();
                    keyValue = null;
                    throw new LocalisationEditorException(translation.Comment + " is not a valid Comment, no changes were made.", /*isCritical*/ false);
                }

                // The first pass ends here for each row, so every row is checked before any file
                // is opened.
                if (!write)
                {
                    continue;
                }

                // Files that lack the key get a new element, and files that have it get an
                // in-place edit. At this point keyValue and m_keyValue hold the same key.
                if (!translation.KeyFound)
                {
                    try
                    {
                        // The check pass does not open files, so if opening a later file fails,
                        // files written earlier in this pass keep their changes.
                        using (FileStream fs = File.Open(translation.FilePath, FileMode.Open, FileAccess.ReadWrite))
                        {
                            IResxWriter writer = new ResxFileWriter(fs);
                            writer.AddElement(keyValue, translation.Translation, translation.Comment);

                            Logger.LogKeyChange("File \"" + translation.FilePath + "\"\r\n" + "Add:\r\n" + "Key \"" + keyValue + "\"\r\n" + "Translation \"" + translation.Translation + "\"\r\n" + "Comment \"" + translation.Comment + "\"\r\n");
                        }
                        // Skips the edit block below, which would otherwise try to edit the
                        // element just added.
                        continue;
                    }
                    catch (UnauthorizedAccessException uoae)
                    {
                        Logger.LogError("SearchEditHandler: Unauthorized to open file \"" + translation.FilePath + "\" ", uoae);
                        throw new LocalisationEditorException("Unauthorized to open file \"" + translation.FileName + "\"", /*isCritical*/ false);
                    }
                    catch (DirectoryNotFoundException dnfe)
                    {
                        Logger.LogError("AddKey: Directory for file \"" + translation.FilePath + "\" could not be found!");
                        throw new LocalisationEditorException("Directory for file \"" + translation.FilePath + "\" could not be found!", dnfe, /*isCritical*/ false);
                    }
                    catch (FileNotFoundException fnfe)
                    {
                        Logger.LogError("AddKey: File \"" + translation.FilePath + "\" could not be found!");
                        throw new LocalisationEditorException("File \"" + translation.FilePath + "\" could not be found!", fnfe, /*isCritical*/ false);
                    }
                }

                try
                {
                    // The file is opened for read and write, so ResxFileWriter can read and
                    // rewrite it through the same stream.
                    using (FileStream fs = File.Open(translation.FilePath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        IResxWriter writer = new ResxFileWriter(fs);
                        writer.EditElement(m_keyValue, translation.Translation, translation.Comment);
                    }
                }
                catch (UnauthorizedAccessException uoae)
                {
                    Logger.LogError("SearchEditHandler: Unauthorized to open file \"" + translation.FilePath + "\" ", uoae);
                    throw new LocalisationEditorException("Unauthorized to open file \"" + translation.FileName + "\"", /*isCritical*/ false);
                }
                catch (DirectoryNotFoundException dnfe)
                {
                    Logger.LogError("AddKey: Directory for file \"" + translation.FilePath + "\" could not be found!");
                    throw new LocalisationEditorException("Directory for file \"" + translation.FilePath + "\" could not be found!", dnfe, /*isCritical*/ false);
                }
                catch (FileNotFoundException fnfe)
                {
                    Logger.LogError("AddKey: File \"" + translation.FilePath + "\" could not be found!");
                    throw new LocalisationEditorException("File \"" + translation.FilePath + "\" could not be found!", fnfe, /*isCritical*/ false);
                }
            }

            // update translations! 
            Translations = newTranslations; 
        }

        /// <summary>
        /// Adds a new key to primary file
        /// </summary>
        /// <param name="key">New key</param>
        /// <param name="translation">Key's translation</param>
        /// <param name="comment">Comment for key</param>
        public void AddKey(string key, string translation, string comment)
        {
            // A comment without a translation is refused before anything else is checked.
            if (comment != null && !(comment == string.Empty))
            {
                if (translation == null || translation == string.Empty)
                {
                    KeySearchResults.Clear();
                    throw new LocalisationEditorException("Translation can't only include a comment, no changes were made", /*isCritical*/ false);
                }
            }

            // Keys may contain only lowercase a–z, digits and underscore; for example "btn_ok1"
            // passes but "Btn-ok" fails.
            if (!HasAllowedCharacters(key))
            {
                KeySearchResults.Clear();
                throw new LocalisationEditorException("Key \"" + key + "\" contains unallowed characters, no changes were made", /*isCritical*/ false);
            }

            // The translation must be non-empty and free of '<' and '>', while the comment may be
            // empty. If either check fails, control goes to the else branch.
            if (CheckTranslationChanges(translation) && CheckCommentChanges(comment))
            {
                // New keys go only into the primary file; other language files get the key later
                // through EditKey's add path.
                string primaryFile = GetPrimarySearchFile().FilePath;
                try
                {
                    using (FileStream fs = File.Open(primaryFile, FileMode.Open, FileAccess.ReadWrite))
                    {
                        IResxWriter writer = new ResxFileWriter(fs);
                        writer.AddElement(key, translation, comment);
                        Logger.LogKeyChange("File \"" + primaryFile + "\"\r\n" + "Add:\r\n" + "Key \"" + key + "\"\r\n" + "Translation \"" + translation + "\"\r\n" + "Comment \"" + comment + "\"\r\n");
                    }
                }
                catch (UnauthorizedAccessException uoae)
                {
                    Logger.LogError("SearchEditHandler: Unauthorized to open file \"" + primaryFile + "\" ", uoae);
                    throw new LocalisationEditorException("Unauthorized to open file \"" + LocalisationEditorFileInfoHelper.GetFileNameFromPath(primaryFile) + "\"", /*isCritical*/ false);
                }
                catch (DirectoryNotFoundException dnfe)
                {
                    Logger.LogError("AddKey: Directory for file \"" + primaryFile + "\" could not be found!");
                    throw new LocalisationEditorException($"Directory for file \"{primaryFile}\" could not be found!", dnfe, /*isCritical*/ false);
                }
                catch (FileNotFoundException fnfe)
                {
                    Logger.LogError("AddKey: File \"" + primaryFile + "\" could not be found!");
                    throw new LocalisationEditorException("File \"" + primaryFile + "\" could not be found!", fnfe, /*isCritical*/ false);
                }
            }
            else
            {
                Logger.Log("SearhEditHandler: AddKey: User tried to add a unallowed key: \"" + key + "\"");
                throw new LocalisationEditorException("Unallowed characters in the new key, no changes made", /*isCritical*/ false);
            }
        }

        /// <summary>
        /// Returns the Primary search file fileinfo
        /// </summary>
        /// <returns></returns>
        public LocalisationEditorFileInfo GetPrimarySearchFile()
        {
            // Returns the first file flagged as primary, so if several are flagged, the earliest
            // in settings wins.
            foreach (LocalisationEditorFileInfo file in m_settings.ResourceFiles)
            {
                if (file.PrimarySearchFile)
                {
                    return file;
                }
            }
            Logger.LogError("SearchEditHandler: Primary file not specified and a search was performed!");
            // Raised as InvalidOperationException rather than LocalisationEditorException, so
            // callers that catch only the latter will not catch it.
            throw new InvalidOperationException("SearchEditHandler: Primary file not specified and a search was performed!");
        }

        /// <summary>
        /// Return all translation objects based on given localization keys, This method only uses Primary file to find translations.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public ObservableCollection<TranslationObject> FindTranslationsFromKeyList(ObservableCollection<TranslationObject> keys)
        {
            // Returns one row per input key, in input order. Keys missing from the file still get
            // a row with KeyFound false.
            ObservableCollection<TranslationObject> translations = new ObservableCollection<TranslationObject>();
            LocalisationEditorFileInfo priFileInfo = GetPrimarySearchFile();
            foreach (TranslationObject key in keys)
            {
                // The primary file is reopened for every key, because each ResxKeyFinder is given
                // a fresh stream.
                using (FileStream fs = File.Open(priFileInfo.FilePath, FileMode.Open, FileAccess.Read))
                {
                    ResxKeyFinder finder = new ResxKeyFinder(fs, m_settings);
                    finder.FindExactValue(key.LocKey);
                    translations.Add(new TranslationObject(priFileInfo.FileLanguage, finder.Translation, priFileInfo.FileName, finder.Comment, priFileInfo.FilePath, finder.KeyFound, /*primary*/ true, key.LocKey));
                }
            }
            return translations;
        }

        /// <summary>
        /// Gets translation from primary file
        /// </summary>
        /// <param name="key">Key to find</param>
        /// <returns></returns>
        public TranslationObject FindTranslationFromPrimaryFile(string key)
        {
            // Throws InvalidOperationException when no file is flagged as primary.
            LocalisationEditorFileInfo priFileInfo = GetPrimarySearchFile();

            using (FileStream fs = File.Open(priFileInfo.FilePath, FileMode.Open, FileAccess.Read))
            {
                ResxKeyFinder finder = new ResxKeyFinder(fs, m_settings);
                finder.FindExactValue(key);
                return new TranslationObject(priFileInfo.FileLanguage, finder.Translation, priFileInfo.FileName, finder.Comment, priFileInfo.FilePath, finder.KeyFound, /*primary*/ true, key);
            }
        }

        /// <summary>
        /// Gets translation from given file
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <param name="key">Key to find</param>
        /// <returns></returns>
        public TranslationObject FindTranslationFromGivenFile(string path, string key)
        {
            // Works on any path, even one not in the settings; language and file name are derived
            // from the path.
            using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read))
            {
                ResxKeyFinder finder = new ResxKeyFinder(fs, m_settings);
                finder.FindExactValue(key);

                string fileName = LocalisationEditorFileInfoHelper.GetFileNameFromPath(path);
                string fileLanguage = LocalisationEditorFileInfoHelper.GetFileLanguageFromName(fileName);
                // The row is marked as primary whichever file the path points to.
                return new TranslationObject(fileLanguage, finder.Translation, fileName, finder.Comment, path, finder.KeyFound, /*primary*/ true, key);
            }
        }

        /// <summary>
        /// Find all translation objects from all in use files
        /// </summary>
        /// <param name="translationObjects"></param>
        public async Task<List<TranslationObject>> FindTranslationsFromInUseFilesAsync(List<TranslationObject> translationObjects)
        {
            // Fails early with a user-facing exception when the settings have no primary file.
            if (SettingsHelper.GetPrimary(m_settings) == null)
            {
                throw new LocalisationEditorException("No primary file set!", /*isCritical*/ false);
            }

            // The task array is sized from GetInUseCount and indexed into the GetInUseFiles
            // sequence.
            int inUseFileAmount                 = SettingsHelper.GetInUseCount(m_settings);
            // Stays -1 until the primary file is met while walking the in-use files.
            int primaryIndex                    = -1;
            Task<List<TranslationObject>>[] Tasks  = new Task<List<TranslationObject>>[inUseFileAmount];
            IEnumerable<LocalisationEditorFileInfo> inUseFiles = LocalisationEditorFileInfoHelper.GetInUseFiles(m_settings.ResourceFiles);

            // Async

            for (int i = 0; i < inUseFileAmount; ++i)
            {
                // Only use primary file when doc key search has been enabled in settings
                LocalisationEditorFileInfo file = inUseFiles.ElementAt(i);
                // The primary file always gets a real task, even when only the primary is
                // searched.
                if(file.PrimarySearchFile)
                {
                    primaryIndex = i;
                }
                else if(m_settings.DocumentKeySearchOnlyPrimary)
                {
                    // Skipped files get an already completed empty result, so WhenAll and later
                    // indexing find no null slots.
                    Tasks[i] = Task.FromResult(new List<TranslationObject>());
                    continue;
                }

                // Each task gets its own AsyncTaskData holding the shared input list and that
                // task's file. The task's result is the list the finder returns.
                Tasks[i] = Task.Factory.StartNew((inputObject) =>
                {
                    AsyncTaskData data = inputObject as AsyncTaskData;

                    using (FileStream fs = File.Open(data.File.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        // Unlike the other lookups, this finder is also given the file info.
                        ResxKeyFinder finder = new ResxKeyFinder(fs, m_settings, data.File);
                        data.TranslationObjects = finder.FindAllMatchingTranslations(data.TranslationObjects);
                    }

                    return data.TranslationObjects;
                }, new AsyncTaskData(translationObjects, file));
            }

            await Task.WhenAll(Tasks);

            // Only use primary file when doc key search has been enabled in settings
            if (m_settings.DocumentKeySearchOnlyPrimary)
            {
                // When only the primary is searched, its result is returned without merging.
                return Tasks[primaryIndex].Result;                                                  // return the result from primary file
            }

            int taskCount = Tasks.Count();                                                          // Get the amount of files (task amount)
            // Rows from the primary file take priority; other files only fill rows where the
            // primary's translation is null.
            List<TranslationObject> primaryResult = Tasks[primaryIndex].Result;                     // Get the result from primary file (this is the most important result)

            // Find translations that are empty in primary file, primary file is distinguished from another files because of potential empty translations and comments
            for (int i = 0; i < primaryResult.Count; ++i)
            {
                // Row i of every file's result is taken to be the same key, so all result lists
                // must keep the input order and length.
                if (primaryResult[i].Translation == null)
                {
                    for (int j = 0; j < taskCount; ++j)
                    {
                        if (j != primaryIndex)
                        {
                            if (Tasks[j].Result[i].Translation != null)
                            {
                                // Later files overwrite earlier ones, so the last non-null row
                                // wins; for example, primary null, then "A", then "B" gives "B".
                                // The whole row from that file replaces the primary row.
                                primaryResult[i] = Tasks[j].Result[i];
                            }
                        }
                    }
                }
            }
            return primaryResult;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Handles single file search
        /// </summary>
        /// <param name="file"></param>
        private void SearchFile(FileStream file, LocalisationEditorFileInfo fileInfo)
        {
            // Used only by the synchronous search, where rows are added in settings order without
            // a lock.
            ResxKeyFinder finder = new ResxKeyFinder(file, m_settings);
            finder.FindExactValue(m_keyValue);
            Translations.Add(new TranslationObject(fileInfo.FileLanguage, finder.Translation, fileInfo.FileName, finder.Comment, fileInfo.FilePath, finder.KeyFound, fileInfo.PrimarySearchFile, m_keyValue));
        }

        /// <summary>
        /// Searches every matcing key given, if given without parameter uses the saved key value.
        /// </summary>
        private void SearchMatchingKeys(FileStream file, string key = null)
        {
            // Uses the explicit pattern when one is given, otherwise the last search key. The
            // finder's list then replaces KeySearchResults.
            ResxKeyFinder finder = new ResxKeyFinder(file, m_settings);
            if (key != null)
            {
                finder.FindMatchingKeyValues(key);
                KeySearchResults = finder.KeyValueList;
            }
            else
            {
                finder.FindMatchingKeyValues(m_keyValue);
                KeySearchResults = finder.KeyValueList;
            }
        }

        /// <summary>
        /// Adds every matching key to existing list
        /// </summary>
        private void AddMatchingKeysToList(FileStream file, string key = null)
        {
            // Same lookup as SearchMatchingKeys, but appends, so results from several files add up
            // in one list.
            ResxKeyFinder finder = new ResxKeyFinder(file, m_settings);
            if (key != null)
            {
                finder.FindMatchingKeyValues(key);
                KeySearchResults.AddRange(finder.KeyValueList);
            }
            else
            {
                finder.FindMatchingKeyValues(m_keyValue);
                KeySearchResults.AddRange(finder.KeyValueList);
            }
        }

        /// <summary>
        /// Checks if translation is qualified to write back to the Resx file. Does not allow " < " and " > "
        /// </summary>
        /// <param name="translation"></param>
        /// <returns></returns>
        private bool CheckTranslationChanges(string translation)
        {
            // A translation is required: null or empty fails, and so does any '<' or '>', so "a<b"
            // is rejected.
            if (translation == null || translation == string.Empty)
            {
                return false;
            }
            if (translation.Contains('>'))
            {
                return false;
            }
            if (translation.Contains('<'))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if comment is qualified to write back to the Resx file. Does not allow " < " and " > "
        /// </summary>
        /// <param name="comment"></param>
        /// <returns></returns>
        private bool CheckCommentChanges(string comment)
        {
            // An empty comment is allowed, unlike an empty translation.
            if (comment == null || comment == string.Empty)
            {
                return true;
            }
            if (comment.Contains('>'))
            {
                return false;
            }
            if (comment.Contains('<'))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if key contains only allowed characters
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool HasAllowedCharacters(string key)
        {
            // Deletes every character outside lowercase a–z, 0–9 and '_'; the key is valid only if
            // nothing was deleted. For example, "btn-ok" becomes "btnok", which differs, so it
            // returns false.
            Regex regexObj = new Regex(@"[^a-z0-9_]");
            return (regexObj.Replace(key, "") == key);
        }

        /// <summary>
        /// Sets the internal search result to correct value
        /// </summary>
        private void SetKeySearchResultType()
        {
            // Any key-name match takes priority over found translations.
            if (KeySearchResults.Count() > 0)
            {
                SearchResult = SearchResultType.Keys;                                   // if searchResults include key values, set value to "Keys" 
            }
            else if (KeySearchResults.Count() == 0 && Translations.Count() == 0)
            {
                // Nothing was found anywhere.
                SearchResult = SearchResultType.NonFound;                               // if no search results and no translations found set search value to "NonFound"
            }
            else
            {
                // Rows exist but may all have a null Translation; for example, three files that
                // all lack the key still give NonFound.
                SearchResult = SearchResultType.NonFound;                               // No search results collection (Matching keys from file), set default search result value to "NonFound"

                // Translation found from Files, search if any translations exist
                foreach (TranslationObject translationObject in Translations)
                {
                    if (translationObject.Translation != null)
                    {
                        // The first row with a non-null Translation is enough to report
                        // translations.
                        SearchResult = SearchResultType.Translations;                   // Set search result to translations found
                        return;
                    }
                }
            }
        }



        #endregion
    }
}
