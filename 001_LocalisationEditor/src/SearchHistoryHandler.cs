using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace LocalisationEditor
{
    /// <summary>
    /// Keeps the most recent searches first, capped at SearchHistoryLength, and stores them one per
    /// line in the history file.
    /// </summary>
    public class SearchHistoryHandler
    {
        public delegate void HistoryCollectionChangedEventHandler(object sender, ObservableCollection<string> history);

        #region Variables
        private LocalisationEditorSettings m_settings = null;
        private string                     m_path     = null;
        #endregion

        #region Events
        public event HistoryCollectionChangedEventHandler HistoryCollectionChangedEvent; 
        #endregion

        #region Properties

        public ObservableCollection<string> SearchHistory { get; set; }
        /// <summary>
        /// -1 means no history item is active; ActiveToNext moves to 0, the newest search.
        /// </summary>
        public int Index { get; set; } = -1;

        #endregion

        #region Public Methods
        /// <summary>
        /// Sets keySearchHistory and checks that a SearchHistory.txt file exists, if not creates one!
        /// </summary>
        public SearchHistoryHandler(string path, LocalisationEditorSettings settings)
        {
            // First we set the path and settings for functions to use
            m_settings  = settings;
            m_path      = path;
            
            // Check if the history file exists, if not create a new one!
            if (!File.Exists(m_path))
            {
                // Create a file to write to. 
                using (StreamWriter sw = File.CreateText(m_path))
                {
                    // Writes a blank line; SetKeySearchHistory skips empty lines, so a new file
                    // loads as an empty history.
                    sw.WriteLine("");

                    Logger.Log("SearchHistoryHandler: KeySearchHistory.txt file created!");
                }
            }

            // read keySearchHistory and set the key search history, cannot do nothing without it!
            SetKeySearchHistory();
        }

        /// <summary>
        /// Checks Collection against given key and updates search history handler accordingly.
        /// </summary>
        /// <param name="key">New search key.</param>
        public void UpdateKeySearchHistory(string key)
        {
            if (SearchHistory.Count > 0)
            {
                // If the newest entry is a wildcard search and the new key contains its text with
                // the stars removed, the wildcard entry is dropped. For example, "btn*" is
                // replaced when "btn_ok" is searched next.
                if (SearchHistory.ElementAt(0).Contains('*'))
                {
                    string withoutAsterisks = Regex.Replace(SearchHistory.ElementAt(0), @"\*", "");
                    if (key.Contains(withoutAsterisks))
                    {
                        SearchHistory.RemoveAt(0);
                    }
                }
            }

            if (SearchHistory.Contains(key))
            {
                SearchHistory.Remove(key);
                SearchHistory.Insert(0, key);
            }
            else
            {
                SearchHistory.Insert(0, key);
            }
            
            while (SearchHistory.Count > m_settings.SearchHistoryLength)
            {
                // Trims from the end, so the oldest entries are removed. A length of 0 leaves the
                // list empty.
                SearchHistory.RemoveAt(m_settings.SearchHistoryLength);
            }

            Index = -1;
            Logger.Log("SearchHistoryHandler: KeySearchHistory list updated!");
            // With no subscribers, nothing is raised.
            HistoryCollectionChangedEvent?.Invoke(this, SearchHistory);
        }

        /// <summary>
        /// Sets active history to the next history item.
        /// </summary>
        /// <returns>Key value from the new active.</returns>
        public string ActiveToNext()
        {
            if (SearchHistory.Count > 0)
            {
                if (Index < SearchHistory.Count - 1)
                {
                    return SearchHistory.ElementAt(++Index);
                }
                else
                {
                    // At the oldest entry the index stays put and that entry is returned again.
                    return SearchHistory.ElementAt(Index);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Sets active history to the previous history item.
        /// </summary>
        /// <returns>Key from the new active </returns>
        public string ActiveToPrevious()
        {
            if (SearchHistory.Count > 0)
            {
                if (Index > 0)
                {
                    return SearchHistory.ElementAt(--Index);
                }
                else if (Index == 0)
                {
                    // Stepping back past the newest entry returns to the "none active" state and
                    // yields null, so the caller can clear the search box.
                    Index = -1;
                    return null;
                }
                else if (Index == -1)
                {
                    return null;
                }
                else
                {
                    return SearchHistory.ElementAt(Index);
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the keySearchHistor into file
        /// </summary>
        public void SaveKeyHistory()
        {
            try
            {
                // Overwrites the whole file, in newest-first order.
                using (StreamWriter sw = new StreamWriter(m_path))
                {
                    foreach (string keyHistory in SearchHistory)
                    {
                        sw.WriteLine(keyHistory);
                    }
                }

                Logger.Log("SearchHistoryHandler: SearchHistory file updated!");
            }
            catch (IOException ioe)
            {
                throw new LocalisationEditorException("Program was unable to write to file", ioe, false);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the file what contains the history of searched keys!
        /// </summary>
        private void SetKeySearchHistory()
        {
            SearchHistory = new ObservableCollection<string>();

            try
            {
                using (StreamReader sr = new StreamReader(m_path))
                {
                    while (!sr.EndOfStream)
                    {
                        string read = sr.ReadLine();
                        // Whitespace-only lines are kept; only fully empty lines are skipped.
                        if (read != string.Empty)
                        {
                            SearchHistory.Add(read);
                        }
                    }
                }

                Logger.Log("SearchHistoryHandler: SearchHistory list set!");
            }
            catch (IOException ioe)
            {
                throw new LocalisationEditorException("Program was unable to read file", ioe, false);
            }
        }
        #endregion
    }
}
