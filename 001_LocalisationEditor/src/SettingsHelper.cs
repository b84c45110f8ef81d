/*
 * Static helpers over a settings object's ResourceFiles list: they find the primary, count in-use
 * files, and add or replace files after checking each path. DataFolder is a shared folder path
 * that FileGroupProvider reads when building its file path.
 */
using System.IO;
using System.Linq;
using System.Windows;

namespace LocalisationEditor
{
    public static class SettingsHelper
    {
        public static string DataFolder { get; set; }

        /// <summary>
        /// Returns the first file flagged PrimarySearchFile, or null when there is none.
        /// </summary>
        public static LocalisationEditorFileInfo GetPrimary(LocalisationEditorSettings settings)
        {
            foreach (LocalisationEditorFileInfo fileInfo in settings.ResourceFiles)
            {
                if (fileInfo.PrimarySearchFile)
                {
                    return fileInfo;
                }
            }
            return null;
        }
        public static void ClearAllResourceFiles(LocalisationEditorSettings settings)
        {
            settings.ResourceFiles.Clear();
        }
        public static int GetInUseCount(LocalisationEditorSettings settings)
        {
            int inUseCount = 0;
            foreach (LocalisationEditorFileInfo info in settings.ResourceFiles)
            {
                if (info.InSearchUse)
                {
                    inUseCount++;
                }
            }
            return inUseCount;
        }
        /// <summary>
        /// Clears first, so if AddFiles throws on a bad path, the list keeps only the files added
        /// before that path, or none.
        /// </summary>
        public static void ReplaceFiles(string[] paths, LocalisationEditorSettings settings, bool setInUse = false)
        {
            ClearAllResourceFiles(settings);
            AddFiles(paths, settings, setInUse);
        }
        /// <summary>
        /// Paths are handled in order, and a failed path check throws at once, keeping the files
        /// already added. Duplicates are matched by exact FilePath, including repeats within paths
        /// itself, because earlier entries are already in the list. The closing exceptions are
        /// thrown after the adds, so a caught exception does not mean nothing was added. With paths
        /// [old, new], new is added and the mixed message is thrown.
        /// </summary>
        public static void AddFiles(string[] paths, LocalisationEditorSettings settings, bool setInUse = false)
        {
            if(paths == null)
            {
                throw new LocalisationEditorException("No paths given.");
            }
            if(paths.Count() < 1)
            {
                Logger.LogError("AddFiles: Settings habdler addfiles was called with empty parameter array.");
                throw new LocalisationEditorException("No paths given.");
            }
            bool duplicatesFound = false;
            bool newFilesAdded = false;

            foreach (var path in paths)
            {
                if (!LocalisationEditorFileInfoHelper.CheckNewFilePath(path))
                {
                    Logger.LogError("SettingsHandler: Opening file " + path + " failed. File name invalid.");
                    throw new LocalisationEditorException("Adding new files files failed due to invalid path or file");
                }

                if (!CheckIfFileIsInResourceFiles(path, settings))
                {
                    newFilesAdded = true;

                    string fileName = LocalisationEditorFileInfoHelper.GetFileNameFromPath(path);
                    string fileLanguage = LocalisationEditorFileInfoHelper.GetFileLanguageFromName(fileName);

                    settings.ResourceFiles.Add(new LocalisationEditorFileInfo(path, fileName, fileLanguage, false, setInUse));
                }
                else
                {
                    duplicatesFound = true;
                }
            }
            if(newFilesAdded && duplicatesFound)
            {
                throw new LocalisationEditorException("One or more files you added already exists! Duplicates were skipped, new files were added.");
            }else
            {
                if(duplicatesFound)
                {
                    throw new LocalisationEditorException("The files you added already exists! No files were added."); 
                }
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison, so paths that differ only in case or in separators
        /// count as different files.
        /// </summary>
        public static bool CheckIfFileIsInResourceFiles(string path, LocalisationEditorSettings settings)
        {
            foreach (var item in settings.ResourceFiles)
            {
                if (path == item.FilePath)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
