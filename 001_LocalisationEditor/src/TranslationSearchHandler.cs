/*
 * Searches the translation text of every in-search-use resource file for a given string and
 * collects the matches. FindTranslationKeys stores the search text and case option, then opens
 * each file read-only and hands it to a new ResxKeyFinder, whose results are appended to the
 * public Translations list in the order of the settings' file list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LocalisationEditor
{
    public class TranslationSearchHandler
    {
        private const string PathSourceName = "FilePaths.txt";

        private readonly string m_filePath;
        private LocalisationEditorSettings m_settings;

        public string TranslationContent { get; set; }
        public bool CaseSensitive { get; set; }
        public List<TranslationObject> Translations = new List<TranslationObject>();

        public TranslationSearchHandler(LocalisationEditorSettings settings)
        {
            m_filePath = SettingsHelper.DataFolder + "\\"  + PathSourceName ;
            m_settings = settings;
        }

        public void FindTranslationKeys(string translation, bool caseSensitive)
        {
            CaseSensitive = caseSensitive;
            // Results are cleared before the search text is checked, so an empty search leaves an
            // empty list rather than the previous results.
            Translations.Clear();
            TranslationContent = translation;

            if (translation == null || translation == string.Empty) 
            {
                // A null or empty search string is rejected before any file is opened.
                throw new LocalisationEditorException("Please give a searchword before searching", false);
            }

            foreach (var fileInfo in m_settings.ResourceFiles)
            {
                if (fileInfo.InSearchUse)
                {
                    try
                    {
                        using (FileStream fileStream = File.Open(fileInfo.FilePath, FileMode.Open, FileAccess.Read))
                            SearchFile(fileStream, fileInfo);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        // A file that cannot be opened for lack of access ends the search with a
                        // non-exit error; matches from earlier files stay in Translations.
                        Logger.LogError("TranslationSearchHandler: Unauthorized to open file \"" + fileInfo.FilePath + "\" ", e);
                        throw new LocalisationEditorException("Unauthorized to open file \"" + fileInfo.FileName + "\"", false);
                    }
                }
            }
        }

        private void SearchFile(FileStream file, LocalisationEditorFileInfo fileInfo)
        {
            ResxKeyFinder resxKeyFinder = new ResxKeyFinder(file, m_settings);
            // The finder is given the file info so its results can refer back to the file they
            // came from.
            resxKeyFinder.FileInfo = fileInfo;

            resxKeyFinder.FindMatchingTranslations(TranslationContent, CaseSensitive);

            Translations.AddRange(resxKeyFinder.TranslationsList);
        }
    }
}
