/*
 * Keeps the file groups in a text file under SettingsHelper.DataFolder: the constructor reads it
 * at once, and WriteFileGroups rewrites it. Each line is either "FileGroup|name" with an optional
 * "|binding path", or "FilePath|path", which adds a file to the group opened by the nearest
 * FileGroup line above it. A leading "!" marks the active group or that group's primary file.
 * Paths are resolved to the objects in Settings.ResourceFiles, files missing on disk are listed in
 * ErrorList, and groups left without files or a primary are dropped. After a failed load, writing
 * stays off, because nothing resets that state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using LocalisationEditor.LocalisationEditorDialog;

namespace LocalisationEditor
{
    public class FileGroupProvider
    {
        /// <summary>
        /// Built once in the constructor from SettingsHelper.DataFolder, so DataFolder must be set
        /// before any instance is created.
        /// </summary>
        private readonly string FileGroupFilePath;
        private const string FileName = "LocalisationEditorFileGroups.txt";

        public ObservableCollection<FileGroup> FileGroups { get; private set; }
        public LocalisationEditorSettings Settings { get; set; }
        /// <summary>
        /// Starts as an empty, unnamed group, so ActiveGroup.GroupName can be read while writing
        /// even when no group line carried "!"; a null name matches no named group.
        /// </summary>
        public FileGroup ActiveGroup { get; set; } = new FileGroup();
        /// <summary>
        /// Gets one message for each referenced file that was not found on disk while loading;
        /// nothing here clears it.
        /// </summary>
        public List<string> ErrorList { get; set; } = new List<string>();

        private IDialogService m_dialogService;
        private bool m_loadFailed;

        public FileGroupProvider (LocalisationEditorSettings settings, IDialogService dialogService)
        {
            // Joined with a backslash: a DataFolder of "C:\Data" gives
            // "C:\Data\LocalisationEditorFileGroups.txt".
            FileGroupFilePath = SettingsHelper.DataFolder + "\\" + FileName;
            Settings = settings;
            m_dialogService = dialogService;
            FileGroups = new ObservableCollection<FileGroup>();
            // Loading runs inside the constructor, so Settings must already be set, since lines
            // are resolved against its resource files.
            LoadFileGroups();
        }

        /// <summary>
        /// OpenOrCreate makes a missing file an empty one, giving no groups instead of an error.
        /// A failure leaves the groups read so far; the user is told, and the file is not saved
        /// over with them.
        /// </summary>
        public void LoadFileGroups()
        {
            try
            {
                using (FileStream fileStream = File.Open(FileGroupFilePath, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    StreamReader reader = new StreamReader(fileStream);
                    string line = "";

                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        // ProcessLine catches its own parse errors, so only I/O errors and other
                        // exception types reach the catch below.
                        ProcessLine(line);
                    }
                }
                // Runs after the last line, because a group is complete only once all its FilePath
                // lines have been read.
                DeleteNullResources();
                Logger.Log("FileGroupProvider: Reading Groups from LocalisationEditorFileGroups.txt succesful");
            }
            catch (Exception e)
            {
                Logger.LogError("FileGroupProvider: Loading filegroups failed!", e);
                m_loadFailed = true;
                m_dialogService?.ShowDialog(new DialogData { DialogText = "Loading file groups from \"" + FileGroupFilePath + "\" failed.\r\n\r\nYour filegroups will not be saved." });
            }
        }
        /// <summary>
        /// Takes an object. When that object is a FileGroupViewModel, its ActiveFileGroup is stored
        /// and marked active; otherwise the last known ActiveGroup is used.
        /// </summary>
        public void WriteFileGroups(object fileGroupViewModel)
        {
            if (m_loadFailed)
            {
                return;
            }
            FileGroupViewModel fileGroupViewModelCasted = fileGroupViewModel as FileGroupViewModel;
            if (fileGroupViewModelCasted != null)
            {
                ActiveGroup = fileGroupViewModelCasted.ActiveFileGroup;
            }

            StringBuilder builder = new StringBuilder();
            List<string> comments = new List<string>();

            // FileMode.Open needs the file to exist; LoadFileGroups creates it with OpenOrCreate.
            // This open sits outside the try below, so its exceptions reach the caller.
            using (FileStream fileStream = File.Open(FileGroupFilePath, FileMode.Open, FileAccess.Read))
            {
                StreamReader reader = new StreamReader(fileStream);

                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Only "#" lines survive a save, and all of them move to the top. Group and
                    // path lines are rebuilt from FileGroups, so other hand edits to the file are
                    // replaced.
                    if (line.StartsWith("#"))
                    {
                        comments.Add(line);
                    }
                }
                foreach (string str in comments)
                {
                    builder.Append(str);
                    builder.Append("\r\n");
                }
                foreach (FileGroup fileGroup in FileGroups)
                {
                    builder.Append("FileGroup|");
                    // Groups are marked active by name, so when names repeat, every group with
                    // that name gets "!".
                    if (fileGroup.GroupName == ActiveGroup.GroupName)
                    {
                        builder.Append("!");
                    }
                    builder.Append(fileGroup.GroupName);
                    if (fileGroup.SolutionBindingPath != null)
                    {
                        builder.Append("|");
                        builder.Append(fileGroup.SolutionBindingPath);
                    }
                    builder.Append("\r\n");
                    // The primary gets "!", for example "FilePath|!C:\res\Strings.resx". Any group
                    // holding files must have a PrimaryFile here.
                    foreach (LocalisationEditorFileInfo fileInfo in fileGroup.GroupList)
                    {
                        builder.Append("FilePath|");
                        if (fileGroup.PrimaryFile.FilePath == fileInfo.FilePath)
                        {
                            builder.Append("!");
                        }
                        builder.Append(fileInfo.FilePath);
                        builder.Append("\r\n");
                    }
                }
            }

            try
            {
                using (FileStream stream = File.Open(FileGroupFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    StreamWriter writer = new StreamWriter(stream);
                    // WriteLine adds one more line break after the builder's final "\r\n". The
                    // blank last line this leaves is skipped by ProcessLine on the next load.
                    writer.WriteLine(builder.ToString());
                    writer.Flush();
                }
                Logger.Log("FileGroupProvider: Changes to LocalisationEditorFileGroups.txt successful");
            }
            catch (IOException ie)
            {
                Logger.LogError("FileGroupProvider: Loading the file groups failed due to IOError.", ie);
            }
            catch (UnauthorizedAccessException ue)
            {
                Logger.LogError(ue);
                // Accepting retries the whole method, which reads the comments and rebuilds the
                // text again; each further failure asks again, and declining ends it.
                if (TryAgainDialog("Opening settings file at \"" + FileGroupFilePath + "\" failed due to unauthorized access attempt.\r\n" +
                    "Would you like to try opening it again? "))
                {
                    WriteFileGroups(fileGroupViewModel);
                }
            }
        }
        /// <summary>
        /// Writes values in their given order. "#" entries are copied as lines, and any other entry
        /// is taken as a group name and expanded by BuildSingleGroupString while FileGroups is
        /// non-empty. Groups not named in values are appended after. For example, values ["#note",
        /// "B"] with groups A and B give the comment, then B's block, then A's block.
        /// </summary>
        private string BuildFileGroupString(List<string> values, List<string> names)
        {
            StringBuilder builder = new StringBuilder();

            foreach (string str in values)
            {
                if (str.StartsWith("#"))
                {
                    builder.Append(str);
                    builder.Append("\r\n");
                }
                else
                    if (FileGroups.Count != 0)
                {
                    builder.Append(BuildSingleGroupString(str));
                }
            }
            foreach (var item in FileGroups)
            {
                bool isListed = false;

                foreach (var str in values)
                {
                    if (str == item.GroupName)
                    {
                        isListed = true;
                    }
                }
                if (!isListed)
                {
                    builder.Append(BuildSingleGroupString(item.GroupName));
                }
            }

            return builder.ToString();
        }
        /// <summary>
        /// Emits a block for every group with this name, so repeated names give repeated blocks. A
        /// group with files but no primary throws, while an empty group yields only its header,
        /// such as "FileGroup|!Main|C:\src\App.sln".
        /// </summary>
        private string BuildSingleGroupString(string name)
        {
            StringBuilder builder = new StringBuilder();

            foreach (var item in FileGroups)
            {
                if (item.GroupName == name)
                {
                    builder.Append("FileGroup|");
                    if (ActiveGroup.GroupName == name)
                    {
                        builder.Append("!");
                    }
                    builder.Append(name);
                    if (item.SolutionBindingPath != null)
                    {
                        builder.Append("|");
                        builder.Append(item.SolutionBindingPath);
                    }
                    builder.Append("\r\n");
                    foreach (var file in item.GroupList)
                    {
                        if (item.PrimaryFile == null)
                        {
                            throw new LocalisationEditorException("Group \"" + item.GroupName + "\" doesn't contain a primaryfile. " +
                                "Couldn't save changes to groups");
                        }
                        builder.Append("FilePath|");
                        if (item.PrimaryFile.FilePath == file.FilePath)
                        {
                            builder.Append("!");
                        }
                        builder.Append(file.FilePath);
                        builder.Append("\r\n");
                    }
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Blank and "#" lines are skipped. A line that can't be read, such as one without "|" or
        /// of an unknown type, is logged and skipped, and loading goes on with the next line.
        /// </summary>
        private void ProcessLine(string line)
        {
            if (!line.StartsWith("#") && line != string.Empty)
            {
                bool startsWithExclamation = false;
                string solutionBindingPath = null;

                try
                {
                    // Example: "FileGroup|!Main|C:\src\App.sln" splits into the line type, the
                    // name with its active mark, and the binding path. With fewer than three parts
                    // the binding path stays null, and parts past the third are ignored.
                    string[] split = line.Split('|');
                    if (split.ElementAt(1).StartsWith("!"))
                    {
                        startsWithExclamation = true;
                    }
                    if (split.Count() == 3)
                    {
                        solutionBindingPath = split.ElementAt(2);
                    }

                    switch (split.ElementAt(0))
                    {
                        case "FileGroup":
                            {
                                // A new group starts only when the list is empty or the last group
                                // already holds files. A FileGroup line after a group that got no
                                // files renames that group, so "FileGroup|A" then "FileGroup|B"
                                // leave one group, B. A group whose FilePath lines all named files
                                // missing on disk also counts as empty here.
                                if (FileGroups.Count == 0)
                                {
                                    FileGroups.Add(new FileGroup());
                                }
                                if (FileGroups.Last().GroupList.Count > 0)
                                {
                                    FileGroups.Add(new FileGroup());
                                }
                                if (startsWithExclamation)
                                {
                                    // Substring(1) drops the "!". When several lines carry it, the
                                    // last one read becomes ActiveGroup.
                                    FileGroups.Last().GroupName = split.ElementAt(1).Substring(1);
                                    FileGroups.Last().SolutionBindingPath = solutionBindingPath;
                                    ActiveGroup = FileGroups.Last();
                                }
                                else
                                {
                                    FileGroups.Last().GroupName = split.ElementAt(1);
                                    FileGroups.Last().SolutionBindingPath = solutionBindingPath;
                                }
                                break;
                            }
                        case "FilePath":
                            {
                                // A FilePath line before any FileGroup line makes Last() throw
                                // InvalidOperationException, which skips the line.
                                ReadFilePaths(split.ElementAt(1), FileGroups.Last(), startsWithExclamation);
                                break;
                            }
                        default:
                            {
                                // Caught below, so only this line is skipped.
                                throw new LocalisationEditorException("Error while reading LocalisationEditorFileGroups.txt file. Invalid line \"" + line + "\".");
                            }
                    }
                }
                catch (ArgumentNullException e)
                {
                    // Each of these catches logs and moves on, so a bad line is dropped alone.
                    // Exception types not listed here end the whole load in LoadFileGroups.
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
                catch (FormatException e)
                {
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
                catch (OverflowException e)
                {
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
                catch (ArgumentOutOfRangeException e)
                {
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
                catch (InvalidOperationException e)
                {
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
                catch (LocalisationEditorException e)
                {
                    Logger.LogError("FileGroupProvider: Failed to read line \"" + line + "\"", e);
                }
            }
        }
        /// <summary>
        /// For a primary, path still starts with "!", which is stripped before the disk check. A
        /// file missing on disk is logged, listed in ErrorList and not added. A file that is on
        /// disk but absent from Settings.ResourceFiles is added as null, and DeleteNullResources
        /// removes it later.
        /// </summary>
        private void ReadFilePaths(string path, FileGroup fileGroup, bool startsWithExclamation)
        {
            if (startsWithExclamation)
            {
                if (!File.Exists(path.Substring(1)))
                {
                    Logger.LogError("FileGroupProvider: ReadFilePaths: File \"" + path + "\" was not found!");
                    ErrorList.Add("File \"" + path + "\" was not found!");
                    return;
                }
                // Both lookups return the same object, so PrimaryFile is also a member of
                // GroupList. When the lookup gives null, the group has no primary and is dropped
                // after loading.
                fileGroup.GroupList.Add(GetFileInfo(path.Substring(1)));
                fileGroup.PrimaryFile = GetFileInfo(path.Substring(1));
                Logger.Log("FileGroupProvider: Primary file: " + path.Substring(1) + " found");
            }
            else
            {
                if (!File.Exists(path))
                {
                    Logger.LogError("FileGroupProvider: ReadFilePaths: File \"" + path + "\" was not found!");
                    ErrorList.Add("File \"" + path + "\" was not found!");
                    return;
                }
                fileGroup.GroupList.Add(GetFileInfo(path));
                Logger.Log("FileGroupProvider: File: " + path + " found");
            }
        }
        /// <summary>
        /// Exact, case-sensitive match on FilePath. The first match wins, and null means the path
        /// is not among the settings' files.
        /// </summary>
        private LocalisationEditorFileInfo GetFileInfo(string path)
        {
            foreach (LocalisationEditorFileInfo fileInfo in Settings.ResourceFiles)
            {
                if (fileInfo.FilePath == path)
                {
                    return fileInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// Null members are removed first, and then a group with no members left or no primary is
        /// removed. The j-- and i-- step back after each removal so the item shifted into the freed
        /// slot is still checked. For example, a group [null, X] with primary X keeps only X.
        /// </summary>
        private void DeleteNullResources()
        {
            for (int i = 0; i < FileGroups.Count; i++)
            {
                FileGroup fileGroup = FileGroups[i];
                for (int j = 0; j < fileGroup.GroupList.Count; j++)
                {
                    LocalisationEditorFileInfo info = fileGroup.GroupList[j];
                    if (info == null)
                    {
                        Logger.Log("FileGroupProvider: GroupLists value is null, it has been removed from the group");
                        fileGroup.GroupList.Remove(info);
                        j--;
                    }
                }
                if (fileGroup.GroupList.Count == 0 || fileGroup.PrimaryFile == null)
                {
                    Logger.Log("FileGroupProvider: Group \"" + fileGroup.GroupName + "\" list was empty. Group has been removed.");
                    FileGroups.Remove(fileGroup);
                    i--;
                }
            }
        }
        /// <summary>
        /// Shows a dialog the user can decline, and returns true only when it is accepted.
        /// </summary>
        private bool TryAgainDialog(string message)
        {
            DialogData dialogData = new DialogData()
            {
                DialogText = message,
                IsDeclinable = true
            };

            DialogResult returnData = m_dialogService.ShowDialog(dialogData);

            if (returnData.Accepted)
            {
                return true;
            }
            return false;
        }
    }
}
