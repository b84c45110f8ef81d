/*
 * Handles the file-level work behind the settings tab: choosing .resx files with a file or folder
 * dialog, checking group names, and finding or deleting duplicate keys.
 * CheckResourceFilesForDuplicateKeys reads every in-search-use file, records files with repeated
 * keys in m_duplicatesInFiles and returns a text report; DeleteDuplicates reuses that map, or
 * builds it when empty, and passes each file's list to KeyDeletionHandler. The settings object is
 * shared with the caller, so file lists and flags changed elsewhere are seen here.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows;

namespace LocalisationEditor
{
    public class SettingsHandler
    {
        #region Member variables

        protected LocalisationEditorSettings m_settings;
        /// <summary>
        /// Maps a file path to the duplicate keys found in that file. Only files with at least one
        /// duplicate get an entry. It starts empty, so DeleteDuplicates scans the files itself when
        /// CheckResourceFilesForDuplicateKeys has not run.
        /// </summary>
        protected Dictionary<string, List<string>> m_duplicatesInFiles = new Dictionary<string, List<string>>();

        #endregion Member variables

        #region Constructors

        public SettingsHandler(LocalisationEditorSettings settings)
        {
            m_settings = settings;
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Lets the user pick several .resx files, starting in the current directory, and adds them
        /// to the settings. Cancelling or a failed dialog throws a non-exit
        /// LocalisationEditorException, which callers use to show an error.
        /// </summary>
        public void ChooseNewFiles()
        {
            var openFileDlg = new Microsoft.Win32.OpenFileDialog()
            {
                DefaultExt = ".resx",
                InitialDirectory = Directory.GetCurrentDirectory(),
                Multiselect = true,
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "Xml Resource files|*.resx"
            };
            bool? result = openFileDlg.ShowDialog();
            if (result == true)
            {
                 SettingsHelper.AddFiles(openFileDlg.FileNames, m_settings);
            }
            else 
            {
                Logger.LogError("SettingsHandler: Opening file dialog was unsuccesfull or it was cancelled");
                throw new LocalisationEditorException("Opening file dialog failed or it was cancelled", false);
            }
        }

        public string DeleteDuplicates()
        {
            // An empty map triggers a fresh scan; a map left by an earlier check is used as it is.
            if (m_duplicatesInFiles.Count == 0)
            {
                CheckResourceFilesForDuplicateKeys();
                if (m_duplicatesInFiles.Count == 0)
                {
                    return "No duplicates in files.";     
                }
            }
            KeyDeletionHandler handler = new KeyDeletionHandler(m_settings);
            int deletedKeys = 0;
            foreach (KeyValuePair<string, List<string>> duplicatesInFile in m_duplicatesInFiles)
            {
                // FileShare.None keeps other openers out while the writer edits the file.
                using (FileStream fs = File.Open(duplicatesInFile.Key, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Each file adds its number of distinct duplicate keys; for example two files
                    // with 2 and 1 duplicates report 3.
                    deletedKeys += handler.DeleteDuplicateKeys(fs, duplicatesInFile.Value);
                }
            }
            if (deletedKeys == 0) 
            {
                return "No duplicates were deleted";
            }
            else
            {
                return String.Format("In total {0} duplicate keys were deleted! \r\n Deleted keys can be found in the log file.", deletedKeys);
            }
        }

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is not confirmed or the
        /// path is blank, which AddAllFilesAction treats as an invalid choice.
        /// </summary>
        public string SetFileDirectory(string dialogMessage)
        {
            string newDataFolder = "";
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = dialogMessage;
                fbd.ShowNewFolderButton = false;

                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    newDataFolder = fbd.SelectedPath;
                }
            }
            return newDataFolder;
        }

        /// <summary>
        /// True if the name has any of '&lt;', '&gt;', '|' or '!'; for example "Main|UI" is
        /// rejected and "Main UI" passes.
        /// </summary>
        public bool HasIllegalCharacters(string name)
        {
            bool hasIllegalCharacters = false;
            foreach (char character in new char[] { '<', '>', '|', '!' })
            {
                if (name.Contains(character)) 
                {
                    hasIllegalCharacters = true;
                }
            }
            return hasIllegalCharacters;
        }

        /// <summary>
        /// True when no file is in search use, including when there are no files at all.
        /// </summary>
        public bool IsInUseListEmpty()
        {
            foreach (var fileInfo in m_settings.ResourceFiles)
            {
                if (fileInfo.InSearchUse)
                    return false;
            }
            return true;
        }

        public string CheckResourceFilesForDuplicateKeys()
        {
            // Replaced, not cleared, so each check starts from an empty map.
            m_duplicatesInFiles = new Dictionary<string, List<string>>();

            StringBuilder records = new StringBuilder();
            records.AppendLine("Duplicates:");
            foreach (var fileInfo in m_settings.ResourceFiles)
            {
                if (fileInfo.InSearchUse)
                {
                    // Files not in search use are skipped, so their duplicates are neither
                    // reported nor later deleted.
                    using (FileStream fileStream = new FileStream(fileInfo.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        ResxKeyFinder resxKeyFinder = new ResxKeyFinder(fileStream, m_settings);
                        List<string> duplicates = CheckForDuplicates(resxKeyFinder.GetFilesTranslationKeys());
                        StoreDuplicates(fileInfo.FilePath, duplicates);
                        foreach (string duplicateKey in duplicates)
                        {
                            records.AppendLine(fileInfo.FileName + ": \"" + duplicateKey + "\"");
                        }
                    }
                }
            }
            return records.ToString();
        }

        #endregion Public methods

        #region Non public methods

        /// <summary>
        /// Files with no duplicates get no entry. Dictionary.Add throws ArgumentException if the
        /// same path is stored twice in one scan.
        /// </summary>
        private void StoreDuplicates(string fileName, List<string> duplicates)
        {
            if (duplicates.Count > 0) 
            {
                m_duplicatesInFiles.Add(fileName, duplicates); 
            }
        }

        /// <summary>
        /// Counts every key against the whole list, so the work grows with the square of the list
        /// length. Each repeated key appears once, in order of first appearance; for example [a, b,
        /// a, c, b, a] gives [a, b].
        /// </summary>
        private List<string> CheckForDuplicates(List<string> keys)
        {
            List<string> duplicates = new List<string>();
            int appearanceCounter;
            foreach (string key1 in keys)
            {
                appearanceCounter = 0;
                foreach (string key2 in keys)
                {
                    if (key1 == key2)
                        ++appearanceCounter;
                }
                if (appearanceCounter > 1 && !duplicates.Contains(key1))
                {
                    duplicates.Add(key1);
                }
            }
            return duplicates;
        }

        #endregion Non public methods
    }
}
