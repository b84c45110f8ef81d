using LocalisationEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LocEditExten
{
    /// <summary>
    /// Class to handle file updates.
    /// </summary>
    public class SolutionPrimaryFileHandler : ISolutionPrimaryFileLister
    {
        /// <summary>
        /// Each line holds one solution path and its primary file, separated by '|': for example
        /// C:\A\S.sln|C:\A\R\x.resx.
        /// </summary>
        private const string fileName = "SolutionPrimaryFiles.txt";
        private string m_directoryPath;
        private MainControlViewModel m_mainControlVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionPrimaryFileHandler"/> class.
        /// </summary>
        /// <param name="filePath">File path where cached primary file loops up.</param>
        /// <param name="mainControlViewModel">Main control view model.</param>
        public SolutionPrimaryFileHandler(string filePath, MainControlViewModel mainControlViewModel)
        {
            m_directoryPath = filePath ?? throw new ArgumentException("Given filepath is null.");
            m_mainControlVM = mainControlViewModel;
        }

        /// <summary>
        /// Gets or sets path of the solution.
        /// </summary>
        public string SolutionPath { get; set; }

        /// <summary>
        /// Update the cache file of primary localisation file for current solution opened.
        /// </summary>
        /// <param name="files">Loaded localisation files.</param>
        public void UpdateList(IEnumerable<LocalisationEditorFileInfo> files)
        {
            string primary = GetPrimary(files);
            // Make sure that the file exists.
            EnsureFileExists();
            IEnumerable<string> newList = GetList();
            // With no primary file marked, the stored entry for this solution is left unchanged.
            if (primary != null)
            {
                List<string> listCopy = newList.ToList();
                // Contains is a substring test, so entries for any solution whose line contains
                // this solution path are dropped too.
                listCopy.RemoveAll((string x) => { return x.Contains(SolutionPath); });
                WriteUpdatedList(listCopy, primary);
            }
        }

        /// <summary>
        /// Set primary file on cached file.
        /// </summary>
        /// <param name="files">Loaded localisation files.</param>
        /// <param name="activeGroup">Active file group.</param>
        public void SetPrimaryFile(IEnumerable<LocalisationEditorFileInfo> files, FileGroup activeGroup)
        {
            EnsureFileExists();
            IEnumerable<string> cacheList = GetList();
          
            string lastFile = null;
            foreach (var path in cacheList)
            {
                // If several lines match, the last one wins.
                if (path.Contains(SolutionPath))
                {
                    lastFile = path;
                    string[] pathparts = lastFile.Split('|');
                    // A path containing '|' gives more than two parts and is rejected; a line with
                    // no '|' gives one part and fails on the index below.
                    if (pathparts.Count() > 2)
                    {
                        throw new LocalisationEditorException("SolutionPrimaryFiles.txt file reading error. Please check syntax of file. Each line should contain only one '|' char.", false);
                    }
                    lastFile = pathparts[1];
                }
            }
            if (lastFile != null)
            {
                foreach (var file in files)
                {
                    // Every file is cleared first so at most one file ends up primary, matching on
                    // an exact path compare.
                    file.PrimarySearchFile = false;
                    if (file.FilePath == lastFile)
                    {
                        // Tabs are enabled only when the stored primary file is still among the
                        // loaded files.
                        m_mainControlVM.SetTabsEnabled(true);
                        file.PrimarySearchFile = true;
                        activeGroup.PrimaryFile = file;
                    }
                }
            }
        }

        /// <summary>
        /// Update the solution primary file cache.
        /// </summary>
        /// <param name="paths">Enumerable of paths in the file cache.</param>
        /// <param name="primaryPath">New solution primary file.</param>
        private void WriteUpdatedList(List<string> paths, string primaryPath)
        {
            // The StreamWriter constructor without append overwrites the file with the full
            // rewritten list.
            using (StreamWriter sWriter = new StreamWriter(m_directoryPath + "\\" + fileName))
            {
                // Removes this solution's old entries again before adding one new line, so at most
                // one line per solution is written.
                paths.RemoveAll((string x) => { return x.Contains(SolutionPath); });
                paths.Add(SolutionPath + '|' + primaryPath);
                paths.ForEach((string x) =>
                {
                    sWriter.WriteLine(x);
                });
                sWriter.Flush();
            }
        }

        /// <summary>
        /// Get primary file path.
        /// </summary>
        /// <param name="files">Localisation files to check for primary file.</param>
        /// <returns>Returns file path of primary file. Returns null if file was not found.</returns>
        private string GetPrimary(IEnumerable<LocalisationEditorFileInfo> files)
        {
            foreach (var file in files)
            {
                // Returns the first file marked primary; any later marked file is ignored.
                if (file.PrimarySearchFile)
                {
                    return file.FilePath;
                }
            }
            return null;
        }

        /// <summary>
        /// Make sure that the primary file cache file exists.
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
                    Logger.LogError("SolutionPrimaryFiles file could not be found or created.", ex);
                    throw new LocalisationEditorException("SolutionPrimaryFiles file could not be found or created. \r\n Please restart visual studio and/or contact the developers.", ex, false);
                }
            }
            // To be safe, check that the file exists.
            if (!File.Exists(m_directoryPath + "\\" + fileName))
            {
                Logger.LogError("SolutionPrimaryFiles file could not be found or created but process did not throw.");
                throw new LocalisationEditorException("SolutionPrimaryFiles file could not be found or created. \r\n Please restart visual studio and/or contact the developers.", false);
            }
        }

        /// <summary>
        /// Get list of file paths from the cache file.
        /// </summary>
        /// <returns>Returns enumerable of file paths in the cache file.</returns>
        private IEnumerable<string> GetList()
        {
            using (StreamReader reader = new StreamReader(m_directoryPath + "\\" + fileName))
            {
                List<string> lastFiles = new List<string>();
                while (!reader.EndOfStream)
                {
                    lastFiles.Add(reader.ReadLine());
                }
                return lastFiles;
            }
        }
    }
}
