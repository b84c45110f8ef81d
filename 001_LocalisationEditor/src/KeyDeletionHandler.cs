/*
 * Removes translation keys from .resx files, either the rows a user ticked in the deletion grid,
 * one key from every registered file, or lists of duplicate keys in a given stream. Each file is
 * opened read/write and passed to a new ResxFileWriter, which does the edit, so the handler only
 * picks the files and keys. The handler keeps just the settings, for the file list, and a scratch
 * list of selected rows that is rebuilt on every DeleteKeys call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace LocalisationEditor
{
    public class KeyDeletionHandler : IDeletionHandler
    {
        private LocalisationEditorSettings m_settings;
        /// <summary>
        /// Cleared at the start of each DeleteKeys call, then filled with the ticked rows in grid
        /// order, so nothing carries over between calls.
        /// </summary>
        private List<TranslationObject> m_translations = new List<TranslationObject>();

        public KeyDeletionHandler(LocalisationEditorSettings settings)
        {
            m_settings = settings;
        }

        public void DeleteKeys(ObservableCollection<KeyDeletionViewModel.DataItem> translations)
        {
            m_translations.Clear();

            bool primaryFileIncluded = false;
            foreach (KeyDeletionViewModel.DataItem item in translations)
            {
                if (item.Delete)
                {
                    if (item.TranslationData.PrimarySearchfile)
                    {
                        primaryFileIncluded = true;
                    }
                    m_translations.Add(item.TranslationData);
                }
            }
            Logger.Log("KeyDeletionHandler: Key deletion started");
            // Deletion goes ahead when the primary file is not ticked, or when every row is
            // ticked. For example, with three rows and only the primary ticked, 3 != 1, so the
            // exception below is thrown and no file is touched.
            if (!primaryFileIncluded || (primaryFileIncluded && translations.Count == m_translations.Count))
            {
                foreach (TranslationObject translation in m_translations)
                {
                    try
                    {
                        using (FileStream fs = File.Open(translation.FilePath, FileMode.Open, FileAccess.ReadWrite))
                        {
                            DeleteKey(fs, translation.LocKey);
                            Logger.LogKeyChange("File \"" + translation.FilePath + "\"\r\nDelete:\r\nKey \"" + translation.LocKey + "\"\r\n");
                        }
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        Logger.LogError("SearchEditHandler: Failed to open file", e);
                        throw new LocalisationEditorException("Unauthorized to open file \"" + translation.FilePath + "\"", false);
                    }
                    catch (IOException e)
                    {
                        // An IOException is only logged and the loop moves on, so the remaining
                        // files still lose the key; an UnauthorizedAccessException instead ends
                        // the loop at that file, leaving earlier files already changed.
                        Logger.LogError("KeyDeletionHandler: " + translation.FilePath + " could not be opened", e);
                    }
                }
            }
            else 
            {
                throw new LocalisationEditorException("Translation cannot be removed. Primary file must contain a translation if other translations exist", false);
            }
        }

        /// <summary>
        /// Walks every registered file, whether in search use or not, with no catch, so the first
        /// file that fails to open stops the loop and the success line is never logged.
        /// </summary>
        public void DeleteKeyFromAllFiles(string key)
        {
            foreach (LocalisationEditorFileInfo fileInfo in m_settings.ResourceFiles)
            {
                using (FileStream fs = File.Open(fileInfo.FilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                   DeleteKey( fs, key);
                }
            }
            Logger.Log("KeyDeletionHandler: Deletion of key \"" + key + "\" successful!");
        }

        public int DeleteDuplicateKeys(FileStream fileStream, List<string> keys)
        {
            IResxWriter writer = new ResxFileWriter(fileStream);
            writer.DeleteDuplicateElements(keys);
            // The count is the length of the list passed in, one per distinct duplicate key,
            // whatever the writer actually removed.
            return keys.Count;
        }

        private int DeleteKey(FileStream file, string key)
        {
            IResxWriter writer = new ResxFileWriter(file);
            writer.DeleteElement(key);
            return 1;
        }
    }
}
