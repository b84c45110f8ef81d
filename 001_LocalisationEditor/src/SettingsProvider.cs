/*
 * Persists one LocalisationEditorSettings object in a text file of "Name|value" lines, where lines
 * starting with '#' and blank lines act as comments and the FilePaths line is followed by one
 * resource path per line. LoadSettings feeds each line to ParseLine, which hands the rest of the
 * stream to ReadFilePaths once it meets FilePaths, or writes a fresh file when none exists.
 * WriteSettings rereads the file to keep its comment lines, swaps in current values, adds missing
 * keys through CheckAllSettingsWritten and rewrites it. Problems with single lines go to ErrorList
 * instead of stopping a load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LocalisationEditor.LocalisationEditorDialog;

namespace LocalisationEditor
{
    /// <summary>
    /// Each instance owns one LocalisationEditorSettings object; loading fills it and writing reads
    /// from it.
    /// </summary>
    public class SettingsProvider
    {
        /// <summary>
        /// Full path of the settings file in the data folder
        /// </summary>
        private readonly string SettingsFilePath;

        /// <summary>
        /// Settings file name
        /// </summary>
        private const string SettingsFileName = "LocalisationEditorSettings.txt";

        /// <summary>
        /// Directory where settings file is located
        /// </summary>
        private const string SettingsDirectoryPath = ".\\LocalisationEditorExtensionData";

        private LocalisationEditorSettings m_settings;

        private IDialogService m_dialogService;

        /// <summary>
        /// Maps every setting except None to the key name used in the file; lookups in both
        /// directions loop over it, and its entries decide which keys WriteSettings makes sure are
        /// present.
        /// </summary>
        private Dictionary<SettingsEnum, string> m_settingDict = new Dictionary<SettingsEnum, string>();

        /// <summary>
        /// None stands for a key name that has no entry in m_settingDict, so it is never written to
        /// the file.
        /// </summary>
        private enum SettingsEnum
        {
            KeySearchHistoryLength,
            KeySearchResultsLength,
            FilePaths,
            None,
            SearchFileExtensionPattern,
            CheckSolutionResourceFilesAutomatically,
            ShowNotFoundTranslations,
            DocumentKeySearchOnlyPrimary,
            DeleteSolutionCheck,
            AutomaticallyReplaceWithSolutionFiles,
        }

        /// <summary>
        /// Gets one message per line or path that could not be used; this class only appends to it,
        /// so messages from several loads and writes accumulate until a caller clears or replaces
        /// the list.
        /// </summary>
        public List<string> ErrorList { get; set; } = new List<string>();

        /// <summary>
        /// m_settings starts with the property defaults, which stay in effect for any key the file
        /// does not contain.
        /// </summary>
        public SettingsProvider(IDialogService dialogService)
        {
            SettingsFilePath = SettingsHelper.DataFolder + "\\" + SettingsFileName;

            m_dialogService = dialogService;
            InitSettingsDict();

            m_settings = new LocalisationEditorSettings();
        }

        /// <summary>
        /// Loading the settings from settings file and storing them to the m_settings-private variable
        /// </summary>
        /// <returns></returns>
        public LocalisationEditorSettings LoadSettings()
        {
            // Set only after the file was opened for reading or newly written; the check after the
            // catch blocks throws if neither happened.
            bool settingsRead = false;

            /// Trying to open settings file code
            try
            {
                using (FileStream fs = File.Open(SettingsFilePath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sReader = new StreamReader(fs);
                    string line = "";
                    settingsRead = true;

                    Logger.Log("SettingsProvider: Opening the settings file was succesfull");

                    while (!sReader.EndOfStream)
                    {
                        line = sReader.ReadLine();
                        // ParseLine may consume all remaining lines itself when it meets
                        // FilePaths, after which EndOfStream is true and this loop ends.
                        ParseLine(line, sReader);
                    }
                }
            }
            /// if settings file was not found, then file can still be created
            catch (FileNotFoundException e)
            {
                // Only a missing file leads to a new one; any other open failure, such as a
                // missing directory, goes to the general catch below and ends the load with an
                // exception.
                Logger.LogError("SettingsProvider: Settings file \"" + SettingsFilePath + "\" was not found. Writing a new one.", e);

                // Code for trying to create a new settings file
                try
                {
                    using (FileStream fs = File.Open(SettingsFilePath, System.IO.FileMode.Create))
                    {
                        StreamWriter sw = new StreamWriter(fs);
                        foreach (KeyValuePair<SettingsEnum, string> setting in m_settingDict)
                        {
                            // Each registered key is written with its value from the freshly
                            // constructed m_settings, so the file gets the defaults; ResourceFiles
                            // is empty here, so the FilePaths line is just "FilePaths|" and the
                            // next load reads no paths.
                            sw.WriteLine(setting.Value + '|' + GetSettingValueString(setting.Key));
                        }
                        sw.Flush();
                        settingsRead = true;

                        Logger.Log("SettingsProvider: Creating a new settings file was succesfull");
                    }
                }
                catch (Exception e2)
                {
                    Logger.LogError("SettingsProvider: Creating a new settings file failed", e2);
                    throw new LocalisationEditorException("Creating a new settings file failed due to unknonw reason!", e2, false);
                }
            }
            catch (Exception e)
            {
                Logger.LogError("Opening settings file failed.", e);
                throw new LocalisationEditorException("Opening or creating a new settings file failed.", e, false);
            }

            if (!settingsRead)
            {
                Logger.LogError("SettingsProvider: Opening the settings file failed due to unknown reasons.");
                throw new LocalisationEditorException("SettingsProvider: Opening the settings file failed due to unknown reasons.", false);
            }

            // The returned object is the instance this provider keeps, so changes the caller makes
            // to it are what WriteSettings later stores.
            return m_settings;
        }

        /// <summary>
        /// Puts CRLF after every entry, so errors "a" and "b" give "a\r\nb\r\n" and an empty list
        /// gives an empty string.
        /// </summary>
        public string GetErrorsString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (string error in ErrorList)
            {
                sb.Append(error);
                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the new file in memory first: comment and blank lines are kept, each known key
        /// gets its current value, unknown keys are dropped and FilePaths is rewritten with the
        /// current paths. Only then is the file truncated and written.
        /// </summary>
        public void WriteSettings()
        {
            List<string> fileLines = new List<string>();

            try
            {
                using (FileStream fs = File.Open(SettingsFilePath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sReader = new StreamReader(fs);
                    string readLine;
                    string[] split;
                    SettingsEnum lineType = SettingsEnum.None;

                    StringBuilder sb = new StringBuilder();

                    // Reading each line to the fileLines -list.
                    // Change the settings before writing to these lines. Easy way to store comments.
                    while (!sReader.EndOfStream)
                    {
                        readLine = sReader.ReadLine();
                        split = readLine.Split('|');

                        // Copying comment and blank lines unchanged is what lets hand-written
                        // comments survive a rewrite.
                        if (readLine.StartsWith("#") || readLine == string.Empty)
                        {
                            fileLines.Add(readLine);
                        }
                        else
                        {
                            // A line with the wrong number of '|' parts is reported but still
                            // handled: its first part is looked up, so
                            // "KeySearchHistoryLength|5|x" is rewritten as
                            // "KeySearchHistoryLength|" plus the current value, while "foo" maps
                            // to None and is dropped.
                            if (split.Count() != 2)
                            {
                                ErrorList.Add("Line \"" + readLine + "\" in settings file could not be read and was skipped");
                                Logger.LogError("SettingsProvider: Unable to read line \"" + readLine + "\" ");
                            }

                            lineType = GetSettingsEnum(split.ElementAt(0));

                            // FilePaths becomes one entry spanning several lines, e.g.
                            // "FilePaths|\r\n!C:\\a.csv\r\nC:\\b.csv" for a primary and a normal
                            // file, or "FilePaths|" plus an empty line when there are no files.
                            // The loop stops here, so the old path lines and anything after them
                            // are not copied.
                            if (lineType == SettingsEnum.FilePaths)
                            {
                                sb.Append(split.ElementAt(0));
                                sb.Append('|');
                                sb.Append("\r\n");
                                sb.Append(GetSettingValueString(lineType));
                                fileLines.Add(sb.ToString());
                                sb.Clear();

                                // skipping the rest, since they are already in file (hoping reading the whole file once in ParseLine was succesful!)
                                break;
                            }

                            // Keys without an entry in m_settingDict map to None and are left out,
                            // so unknown entries disappear from the file on the next write.
                            if (lineType != SettingsEnum.None)
                            {
                                sb.Append(split.ElementAt(0));
                                sb.Append('|');
                                sb.Append(GetSettingValueString(lineType));

                                fileLines.Add(sb.ToString());
                                sb.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A read failure, such as a missing file, is only logged; fileLines keeps whatever
                // was collected before it, and the write below still runs.
                Logger.LogCrash(e);
            }

            // Adds every registered key the old file lacked, so after a failed or partial read the
            // written file still holds all settings.
            CheckAllSettingsWritten(fileLines);

            // Writing new variables
            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None shares no access
                // with other openers until the stream is disposed.
                using (FileStream fs = File.Open(SettingsFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    StreamWriter sWriter = new StreamWriter(fs);
                    foreach (string line in fileLines)
                    {
                        // WriteLine ends each entry with a line break; the multi-line FilePaths
                        // entry already carries its inner breaks in the string.
                        sWriter.WriteLine(line);
                    }
                    sWriter.Flush();
                }
            }
            catch (Exception e)
            {
                Logger.LogCrash(e);
                // Each accepted retry writes the settings again; declining leaves the file
                // unchanged.
                if (TryAgainDialog("Writing settings file at \"" + SettingsFilePath + "\" failed.\r\n" +
                    "Would you like to try writing it again? "))
                {
                    // The retry repeats the whole method, including the read of the current file,
                    // and can prompt again if writing fails once more.
                    WriteSettings();
                }
            }
        }

        /// <summary>
        /// A key counts as written when some line's text before its first '|' equals the key name
        /// exactly. Each missing key is inserted at the start of the list with its current value,
        /// except FilePaths, which goes last with its paths on the lines after it, as its paths
        /// run to the end of the file.
        /// </summary>
        private void CheckAllSettingsWritten(List<string> newSettings)
        {
            // A key name appearing inside a comment line, such as "#FilePaths|x", does not count,
            // because the text before the first '|' there is "#FilePaths".
            Dictionary<SettingsEnum, bool> allSettingsWritten = new Dictionary<SettingsEnum, bool>();

            foreach (var setting in m_settingDict)
            {
                allSettingsWritten[setting.Key] = false;
                foreach (string s in newSettings)
                {
                    if (s.Split('|')[0] == setting.Value)
                    {
                        allSettingsWritten[setting.Key] = true;
                    }
                }
            }

            StringBuilder sb = new StringBuilder();
            foreach (var setting in allSettingsWritten)
            {
                if (!setting.Value)
                {
                    sb.Append(GetSettingString(setting.Key));
                    sb.Append('|');
                    if (setting.Key == SettingsEnum.FilePaths)
                    {
                        // The break puts the first path on its own line; on "FilePaths|C:\\a.csv"
                        // ParseLine would ignore the value and ReadFilePaths would only read the
                        // lines after it.
                        sb.Append("\r\n");
                    }
                    sb.Append(GetSettingValueString(setting.Key));
                    // Inserting at index 0 pushes earlier insertions down, so when both
                    // KeySearchHistoryLength and KeySearchResultsLength are missing, the one
                    // visited later ends up above the other.
                    newSettings.Insert(setting.Key == SettingsEnum.FilePaths ? newSettings.Count : 0, sb.ToString());
                    sb.Clear();
                }
            }
        }

        /// <summary>
        /// Linear search over m_settingDict; None has no entry and yields null.
        /// </summary>
        private string GetSettingString(SettingsEnum settingType)
        {
            foreach (KeyValuePair<SettingsEnum, String> setting in m_settingDict)
            {
                if (setting.Key == settingType)
                {
                    return setting.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// A new setting needs an entry here, a case in ParseLine and a case in
        /// GetSettingValueString; without the last it is written as "Name|" with no value, and
        /// without the ParseLine case loading reports it as an unknown line.
        /// </summary>
        private void InitSettingsDict()
        {
            m_settingDict.Add(SettingsEnum.KeySearchHistoryLength, "KeySearchHistoryLength");
            m_settingDict.Add(SettingsEnum.KeySearchResultsLength, "KeySearchResultsLength");
            m_settingDict.Add(SettingsEnum.SearchFileExtensionPattern, "SearchFileExtensionPattern");
            m_settingDict.Add(SettingsEnum.ShowNotFoundTranslations, "ShowNotFoundTranslations");
            m_settingDict.Add(SettingsEnum.CheckSolutionResourceFilesAutomatically, "CheckSolutionResourceFilesAutomatically");
            m_settingDict.Add(SettingsEnum.DocumentKeySearchOnlyPrimary, "DocumentKeySearchOnlyPrimary");
            m_settingDict.Add(SettingsEnum.DeleteSolutionCheck, "DeleteSolutionCheck");
            m_settingDict.Add(SettingsEnum.AutomaticallyReplaceWithSolutionFiles, "AutomaticallyReplaceWithSolutionFiles");
            m_settingDict.Add(SettingsEnum.FilePaths, "FilePaths");
        }

        /// <summary>
        /// Applies one "Name|value" line to m_settings. Any other line that does not split into
        /// exactly two parts is reported and ignored, so a value cannot itself contain '|'.
        /// </summary>
        private void ParseLine(string line, StreamReader sReader)
        {
            if (!line.StartsWith("#") && line != string.Empty)
            {
                string[] split = line.Split('|');
                if (split.Length != 2)
                {
                    Logger.LogError("Line \"" + line + "\" could not be parsed!");
                    ErrorList.Add("Line \"" + line + "\" could not be parsed!");
                    return;
                }

                try
                {
                    // Key names match exactly and case-sensitively. Booleans accept only "True" or
                    // "False", the text bool.ToString writes back; "true" is reported as an
                    // unknown line and the default stays.
                    switch (split.ElementAt(0))
                    {
                        case "KeySearchHistoryLength":
                            // Failures of int.Parse land in the catches below:
                            // "KeySearchHistoryLength|abc" raises FormatException and
                            // "KeySearchHistoryLength|99999999999" OverflowException, both
                            // reported while the default remains; negative numbers are taken as
                            // they are.
                            m_settings.SearchHistoryLength = int.Parse(split.ElementAt(1));
                            break;
                        case "KeySearchResultsLength":
                            m_settings.SearchResultListLength = int.Parse(split.ElementAt(1));
                            break;
                        case "SearchFileExtensionPattern":
                            m_settings.SearchFileExtensionPattern = split.ElementAt(1);
                            break;
                        case "ShowNotFoundTranslations":
                            if (split.ElementAt(1) == "True")
                            {
                                m_settings.ShowNotFoundTranslations = true;
                            }
                            else if (split.ElementAt(1) == "False")
                            {
                                m_settings.ShowNotFoundTranslations = false;
                            }
                            else
                            {
                                ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            }
                            break;
                        case "CheckSolutionResourceFilesAutomatically":
                            if (split.ElementAt(1) == "True")
                            {
                                m_settings.CheckSolutionResourceFilesAutomatically = true;
                            }
                            else if (split.ElementAt(1) == "False")
                            {
                                m_settings.CheckSolutionResourceFilesAutomatically = false;
                            }
                            else
                            {
                                ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            }
                            break;
                        case "DocumentKeySearchOnlyPrimary":
                            if (split.ElementAt(1) == "True")
                            {
                                m_settings.DocumentKeySearchOnlyPrimary = true;
                            }
                            else if (split.ElementAt(1) == "False")
                            {
                                m_settings.DocumentKeySearchOnlyPrimary = false;
                            }
                            else
                            {
                                ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            }
                            break;
                        case "DeleteSolutionCheck":
                            if (split.ElementAt(1) == "True")
                            {
                                m_settings.DeleteSolutionCheck = true;
                            }
                            else if (split.ElementAt(1) == "False")
                            {
                                m_settings.DeleteSolutionCheck = false;
                            }
                            else
                            {
                                ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            }
                            break;
                        case "FilePaths":
                            // The value after "FilePaths|" is ignored; ReadFilePaths takes every
                            // remaining line of the stream, so any setting placed after FilePaths
                            // in the file is read as a path.
                            ReadFilePaths(sReader);
                            break;
                        case "AutomaticallyReplaceWithSolutionFiles":
                            if (split.ElementAt(1) == "True")
                            {
                                m_settings.AutomaticallyReplaceWithSolutionFiles = true;
                            }
                            else if (split.ElementAt(1) == "False")
                            {
                                m_settings.AutomaticallyReplaceWithSolutionFiles = false;
                            }
                            else
                            {
                                ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            }
                            break;
                        default:
                            ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                            break;
                    }
                }
                catch (ArgumentNullException e)
                {
                    Logger.LogError("SettingsProvider: Failed to read line \"" + line + "\"", e);
                    ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                }
                catch (FormatException e)
                {
                    Logger.LogError("SettingsProvider: Failed to read line \"" + line + "\"", e);
                    ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                }
                catch (OverflowException e)
                {
                    Logger.LogError("SettingsProvider: Failed to read line \"" + line + "\"", e);
                    ErrorList.Add("Unknown line \"" + line + "\" in settings file.");
                }
            }
        }

        /// <summary>
        /// Making string representation of settings values.
        /// </summary>
        /// <param name="settingType"></param>
        /// <returns></returns>
        private string GetSettingValueString(SettingsEnum settingType)
        {
            // Produces the text ParseLine reads back: numbers through int.ToString and booleans as
            // "True" or "False".
            switch (settingType)
            {
                case SettingsEnum.KeySearchResultsLength:
                    return m_settings.SearchResultListLength.ToString();
                case SettingsEnum.KeySearchHistoryLength:
                    return m_settings.SearchHistoryLength.ToString();
                case SettingsEnum.SearchFileExtensionPattern:
                    return m_settings.SearchFileExtensionPattern;
                case SettingsEnum.ShowNotFoundTranslations:
                    return m_settings.ShowNotFoundTranslations.ToString();
                case SettingsEnum.CheckSolutionResourceFilesAutomatically:
                    return m_settings.CheckSolutionResourceFilesAutomatically.ToString();
                case SettingsEnum.DocumentKeySearchOnlyPrimary:
                    return m_settings.DocumentKeySearchOnlyPrimary.ToString();
                case SettingsEnum.DeleteSolutionCheck:
                    return m_settings.DeleteSolutionCheck.ToString();
                case SettingsEnum.AutomaticallyReplaceWithSolutionFiles:
                    return m_settings.AutomaticallyReplaceWithSolutionFiles.ToString();
                case SettingsEnum.FilePaths:
                    // Each path goes on its own line, prefixed with '!' for a primary file, with
                    // no break after the last; a primary A and a normal B give "!A\r\nB", and an
                    // empty list gives an empty string.
                    StringBuilder sb = new StringBuilder();
                    foreach (LocalisationEditorFileInfo file in m_settings.ResourceFiles)
                    {
                        if (file.PrimarySearchFile)
                        {
                            sb.Append("!");
                        }
                        sb.Append(file.FilePath);
                        if (file != m_settings.ResourceFiles.Last())
                        {
                            sb.Append("\r\n");
                        }
                    }
                    return sb.ToString();
                default:
                    // None yields null, which string concatenation writes as nothing after the
                    // '|'.
                    return null;
            }
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive comparison; names not registered give None.
        /// </summary>
        private SettingsEnum GetSettingsEnum(string setting)
        {
            foreach (KeyValuePair<SettingsEnum, string> settingsString in m_settingDict)
            {
                if (settingsString.Value == setting)
                {
                    return settingsString.Key;
                }
            }
            return SettingsEnum.None;
        }

        /// <summary>
        /// Reads file names and primary file name from file to settings variable.
        /// </summary>
        /// <param name="sReader">StreamReader of the settings file.</param>
        private void ReadFilePaths(StreamReader sReader)
        {
            string line = "";
            string fileName = "";
            string language = "";
            // Runs to the end of the stream, skipping comment and blank lines, so every later line
            // is taken as a path.
            while (!sReader.EndOfStream)
            {
                line = sReader.ReadLine();

                if (!line.StartsWith("#") && line != string.Empty)
                {
                    // A leading '!' marks the primary file; the existence check and the stored
                    // FilePath use the path without it.
                    if (line.StartsWith("!"))
                    {
                        // Missing files are reported and not added, so they also drop out of the
                        // file on the next WriteSettings, which writes paths from ResourceFiles.
                        if (!File.Exists(line.Substring(1)))
                        {
                            Logger.LogError("SettingsProvider: ReadFilePaths: File \"" + line + "\" was not found!");
                            ErrorList.Add("File \"" + line + "\" was not found!");
                        }
                        else
                        {
                            fileName = LocalisationEditorFileInfoHelper.GetFileNameFromPath(line);
                            language = LocalisationEditorFileInfoHelper.GetFileLanguageFromName(fileName);
                            // Every loaded file starts with InSearchUse true; that flag is not
                            // stored in the settings file.
                            m_settings.ResourceFiles.Add(new LocalisationEditorFileInfo(line.Substring(1), fileName, language, true, true));
                            Logger.Log("Primary file: " + line.Substring(1) + " found");
                        }
                    }
                    else
                    {
                        if (!File.Exists(line))
                        {
                            Logger.LogError("SettingsProvider: ReadFilePaths: File \"" + line + "\" was not found!");
                            ErrorList.Add("File \"" + line + "\" was not found!");
                        }
                        else
                        {
                            fileName = LocalisationEditorFileInfoHelper.GetFileNameFromPath(line);
                            language = LocalisationEditorFileInfoHelper.GetFileLanguageFromName(fileName);
                            m_settings.ResourceFiles.Add(new LocalisationEditorFileInfo(line, fileName, language, false, true));
                            Logger.Log("File: " + line + " found");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Show try again dialog.
        /// </summary>
        /// <param name="message"></param>
        /// <returns>Return true if the user wants to try again.</returns>
        private bool TryAgainDialog(string message)
        {
            DialogData retryDialogData = new DialogData
            {
                DialogText = message,
                IsDeclinable = true
            };
            // The answer is the Accepted flag of the result the dialog service returns.
            if (m_dialogService.ShowDialog(retryDialogData).Accepted)
            {
                return true;
            }
            return false;
        }
    }

}
