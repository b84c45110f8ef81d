using LocalisationEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LocEditExten
{
    /// <summary>
    /// Class to handle file.
    /// </summary>
    public class FileBlackListingHandler : IFileBlacklister
    {
        /// <summary>
        /// One list file per directory, with one path per line, each stored relative to the
        /// solution folder as produced by RemoveSolutionPathFromPath.
        /// </summary>
        private const string fileName = "BlackListedFiles.txt";
        private string m_directoryPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileBlackListingHandler"/> class.
        /// </summary>
        /// <param name="filepath">File path where black listing file is created/read from.</param>
        public FileBlackListingHandler(string filepath)
        {
            m_directoryPath = filepath ?? throw new ArgumentNullException("Given filepath is null.");
        }

        /// <summary>
        /// Gets or sets path of the solution.
        /// </summary>
        public string SolutionPath { get; set; }

        /// <summary>
        /// Update given localisation files with black listed state.
        /// </summary>
        /// <param name="files">Localisation files to update the black listed state to.</param>
        public void SetBlackListedNotInUse(IEnumerable<LocalisationEditorFileInfo> files)
        {
            EnsureFileExists();
            var blacklist = GetList();
            foreach (var file in files)
            {
                // Entries are compared as exact strings against the solution-relative form, so
                // case or separator differences in the path count as a different file.
                if (blacklist.Contains(RemoveSolutionPathFromPath(file.FilePath)))
                {
                    file.InSearchUse = false;
                }
            }
        }

        /// <summary>
        /// Update black list file with current state of files not in use and remove non existing file entires.
        /// </summary>
        /// <param name="files">Localisation files to update black listed file with.</param>
        public void UpdateList(IEnumerable<LocalisationEditorFileInfo> files)
        {
            // SolutionPath must be set before updating, since every path is cut against it;
            // SetBlackListedNotInUse has no such check and fails inside RemoveSolutionPathFromPath
            // instead.
            if (m_directoryPath == null || SolutionPath == null)
            {
                Logger.LogCrash($"State of file black lister is invalid, given directory is \"{m_directoryPath}\" and solution path is \"{SolutionPath}\"");
                throw new InvalidOperationException($"State of file black lister is invalid, given directory is \"{m_directoryPath}\" and solution path is \"{SolutionPath}\"");
            }
            EnsureFileExists();
            IEnumerable<string> blackList = GetList();
            foreach (LocalisationEditorFileInfo file in files)
            {
                if (IsBlackListed(file.FilePath, blackList))
                {
                    if (file.InSearchUse)
                    {
                        // The returned list replaces the local copy so later files in the same
                        // loop see the removal.
                        blackList = RemoveFile(file.FilePath, blackList);
                    }
                }
                else
                {
                    if (!file.InSearchUse)
                    {
                        // Appends straight to the file without updating blackList, so the
                        // in-memory list lags behind the file for the rest of this loop.
                        AddFile(file.FilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Remove file from blacklisted files.
        /// </summary>
        /// <param name="fullPath">File path to remove from blacklist.</param>
        /// <param name="blackList">Current state of the blacklist.</param>
        /// <returns>Returns new state of the blacklisted files.</returns>
        private IEnumerable<string> RemoveFile(string fullPath, IEnumerable<string> blackList)
        {
            // FileMode.Create truncates the file, so the whole remaining list is rewritten rather
            // than a single line removed.
            using (FileStream fs = File.Open(m_directoryPath + "\\" + fileName, FileMode.Create, FileAccess.Write))
            {
                StreamWriter sWriter = new StreamWriter(fs);
                List<string> blackListStrings = blackList.ToList();
                string cutPath = RemoveSolutionPathFromPath(fullPath);
                // Removes every duplicate of the path, not only the first one.
                blackListStrings.RemoveAll((string a) =>
                {
                    return a == cutPath;
                });
                blackListStrings.ForEach((string a) =>
                {
                    sWriter.WriteLine(a);
                });
                sWriter.Flush();
                return blackListStrings;
            }
        }

        /// <summary>
        /// Add file to the blacklist by appending it to the end of the file.
        /// </summary>
        /// <param name="fullPath">File to add to blacklist.</param>
        private void AddFile(string fullPath)
        {
            // The second argument true opens the file for appending.
            using (StreamWriter sWriter = new StreamWriter(m_directoryPath + "\\" + fileName, true))
            {
                string cutPath = RemoveSolutionPathFromPath(fullPath);
                sWriter.WriteLine(cutPath);
            }
        }

        /// <summary>
        /// Is given file black listed.
        /// </summary>
        /// <param name="fullPath">File to inspect.</param>
        /// <param name="blackList">Current state of black list.</param>
        /// <returns>Returns true if given file is black listed.</returns>
        private bool IsBlackListed(string fullPath, IEnumerable<string> blackList)
        {
            foreach (string file in blackList)
            {
                if (file == RemoveSolutionPathFromPath(fullPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Remove part of the path that points to the solution file.
        /// </summary>
        /// <param name="path">Path to cut part from.</param>
        /// <returns>Returns new path with solution path removed.</returns>
        private string RemoveSolutionPathFromPath(string path)
        {
            // Only backslash separators are handled; paths with forward slashes are treated as a
            // single part.
            string[] pathparts = path.Split('\\');
            string[] solutionPathParts = SolutionPath.Split('\\');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pathparts.Length; i++)
            {
                // The last part of the solution path (the .sln file name) is skipped, so folder
                // parts are compared. For solution C:\A\S.sln and file C:\A\R\x.resx the result is
                // \R\x.resx.
                if (i >= solutionPathParts.Length - 1)
                {
                    sb.Append('\\');
                    sb.Append(pathparts[i]);
                }
                else if (pathparts[i] != solutionPathParts[i])
                {
                    // A file outside the solution folder cannot be made relative and stops the
                    // whole update with this exception.
                    throw new LocalisationEditorException("Error: One of the files has a path differing from the solution's path!", false);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Get list of the blacklisted file paths.
        /// </summary>
        /// <returns>Returns enumerable of the blacklisted file paths.</returns>
        private IEnumerable<string> GetList()
        {
            using (StreamReader reader = new StreamReader(m_directoryPath + "\\" + fileName))
            {
                List<string> blackList = new List<string>();
                // An empty file gives an empty list, so nothing is treated as excluded.
                while (!reader.EndOfStream)
                {
                    blackList.Add(reader.ReadLine());
                }
                return blackList;
            }
        }

        /// <summary>
        /// Make sure that the black listing file exists.
        /// </summary>
        private void EnsureFileExists()
        {
            if (!File.Exists(m_directoryPath + "\\" + fileName))
            {
                try
                {
                    using (FileStream fs = File.Open(m_directoryPath + "\\" + fileName, FileMode.Create, FileAccess.Write))
                    {
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("BlackListing file could not be found or created.", ex);
                    throw new LocalisationEditorException("BlackListing file could not be found or created. \r\n Please restart visual studio and/or contact the developers.", ex, false);
                }
            }
            // To be safe, check that the file exists.
            if (!File.Exists(m_directoryPath + "\\" + fileName))
            {
                Logger.LogError("BlackListing file could not be found or created but process did not throw.");
                throw new LocalisationEditorException("BlackListing file could not be found or created. \r\n Please restart visual studio and/or contact the developers.", false);
            }
        }
    }
}
