/*
 * Static helpers that read a resource file's language from its name, filter in-use files, find
 * resx files under a folder and check a path before it is added to the settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace LocalisationEditor
{
    public static class LocalisationEditorFileInfoHelper
    {
        public const string BaseLanguage = "fi";

        public static bool IsFileBaseLanguage(string filename)
        {
            return GetFileLanguageFromName(filename) == BaseLanguage;
        }
        /// <summary>
        /// A name with exactly three dot-separated parts yields the middle one: "Strings.en.resx"
        /// gives "en". Any other count falls back to BaseLanguage, so both "Strings.resx" and
        /// "App.Strings.en.resx" give "fi".
        /// </summary>
        public static string GetFileLanguageFromName(string file)
        {
            string[] splitFilename = file.Split('.');

            if (splitFilename.Length.Equals(3))
            {
                return splitFilename[1];
            }
            return BaseLanguage;
        }
        public static List<LocalisationEditorFileInfo> GetInUseFiles(IEnumerable<LocalisationEditorFileInfo> allFiles)
        {
            List<LocalisationEditorFileInfo> inUse = new List<LocalisationEditorFileInfo>();
            foreach (var x in allFiles)
            {
                if (x.InSearchUse)
                {
                    inUse.Add(x);
                }
            }
            return inUse;
        }
        public static string GetFileNameFromPath(string path)
        {
            // Splits on both kinds of separator, so "C:\res/Strings.resx" gives "Strings.resx".
            return path.Split('/', '\\').Last();
        }
        /// <summary>
        /// Searches the folder and all its subfolders, and returns null, not an empty array, when
        /// nothing matches. A null or empty path throws, and a missing folder or denied access is
        /// logged and rethrown as LocalisationEditorException.
        /// </summary>
        public static string[] GetFilesInAllDirectories(string resourcePath, string searchPattern)
        {
            try
            {
                if (resourcePath != null && resourcePath != string.Empty)
                {
                    string[] foundFiles = Directory.EnumerateFiles(resourcePath, searchPattern, SearchOption.AllDirectories).ToArray();

                    if (foundFiles.Count() < 1)
                    {
                        return null;
                    }
                    return foundFiles;
                }
                throw new LocalisationEditorException("Invalid operation: given path is empty!");
            }
            catch (DirectoryNotFoundException e)
            {
                Logger.LogError("GetAllFilesInallFirectories: Directory not found!", e);
                throw new LocalisationEditorException("Solution directory was not found!", e);
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.LogError("GetAllFilesInallFirectories: Unauthorized access exception was thrown!", e);
                throw new LocalisationEditorException("Unauthorized acces to a file or directory!", e);
            }
        }
        /// <summary>
        /// Accepts a file name of two or three dot parts, ending in exactly "resx", that exists on
        /// disk. "Strings.RESX" and "a.b.c.resx" are rejected.
        /// </summary>
        public static bool CheckNewFilePath(string filePath)
        {
            string[] pathArray = GetFileNameFromPath(filePath).Split('.');

            if (pathArray.Count() < 2 || pathArray.Count() > 3)
            {
                return false;
            }
            if (pathArray.Last() != "resx")
            {
                return false;
            }
            if (!File.Exists(filePath))
            {
                return false;
            }
            return true;
        }
    }
}
