/*
 * Edits the list of file groups it shares with FileGroupViewModel, which passes in the same
 * collection, so each add or removal here shows in the view model's bound list. New and temporary
 * groups are built from the settings' resource files that have InSearchUse set, and the primary is
 * a file that also has PrimarySearchFile set. These methods therefore depend on the flags the view
 * model last wrote for the active group. A reserved temporary group holds the current selection
 * when no named group does, and it is dropped once a named group is added. Groups are matched by
 * name, files by FilePath.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    internal class FileGroupHandler
    {
        /// <summary>
        /// Reserved group name that AddNewGroup rejects and that the temporary-group methods look
        /// up by name.
        /// </summary>
        public const string TempGroupName = "Temporary Group";

        public ObservableCollection<FileGroup> FileGroups { get; set; }
        public FileGroup ActiveFileGroup { get; set; }

        private LocalisationEditorSettings m_settings;

        public FileGroupHandler(LocalisationEditorSettings settings, ObservableCollection<FileGroup> fileGroups, FileGroup activeGroup)
        {
            m_settings = settings;
            FileGroups = fileGroups;
            ActiveFileGroup = activeGroup;
        }

        /// <summary>
        /// Removes only the first group whose name equals the given group's name, then returns the
        /// same collection, now changed.
        /// </summary>
        public ObservableCollection<FileGroup> DeleteGroup(FileGroup activeFileGroup)
        {
            foreach(var x in FileGroups)
            {
                if(x.GroupName == activeFileGroup.GroupName)
                {
                    FileGroups.Remove(x);
                    // The break is needed because changing a collection while a foreach runs over
                    // it makes the next step throw InvalidOperationException.
                    break;
                }
            }
            Logger.Log("SettingsViewModel: Group deleted");
            return FileGroups;
        }
        /// <summary>
        /// Refills the existing temporary group in place, or creates one, from the files now in
        /// search use. The primary is the last file that is both in use and flagged primary. In
        /// both cases the result becomes ActiveFileGroup and is returned.
        /// </summary>
        public FileGroup SetTemporaryGroup()
        {
            bool isTempGroupCreated = false;
            foreach(var x in FileGroups)
            {
                if(x.GroupName == TempGroupName)
                {
                    isTempGroupCreated = true;

                    // Clearing first keeps earlier members out when the selection has shrunk.
                    x.GroupList.Clear();
                    foreach (var fileInfo in m_settings.ResourceFiles)
                    {
                        if (fileInfo.InSearchUse)
                        {
                            x.GroupList.Add(fileInfo);
                        }
                        if (fileInfo.PrimarySearchFile && fileInfo.InSearchUse)
                        {
                            x.PrimaryFile = fileInfo;
                        }
                    }
                    ActiveFileGroup = x;
                    break;
                }
            }
            if (!isTempGroupCreated)
            {
                FileGroup temporaryGroup = new FileGroup();

                temporaryGroup.GroupName = TempGroupName;
                foreach (LocalisationEditorFileInfo info in m_settings.ResourceFiles)
                {
                    if (info.PrimarySearchFile && info.InSearchUse)
                    {
                        temporaryGroup.PrimaryFile = info;
                    }
                    if (info.InSearchUse)
                    {
                        temporaryGroup.GroupList.Add(info);
                    }
                }
                // Index 0 places the new temporary group ahead of every named group.
                FileGroups.Insert(0, temporaryGroup);

                ActiveFileGroup = temporaryGroup;
            }

            Logger.Log("SettingsViewModel: Default group set to active");
            return ActiveFileGroup;
        }
        /// <summary>
        /// Builds a group from the files in search use but does not add it to FileGroups; the
        /// caller does that. The reserved-name and missing-primary checks throw
        /// LocalisationEditorException, so nothing changes on failure. The temporary group is
        /// removed only on success.
        /// </summary>
        public FileGroup AddNewGroup(string name)
        {
            bool hasPrimary = false;
            FileGroup newGroup = new FileGroup();
            newGroup.GroupName = name;
            foreach (LocalisationEditorFileInfo info in m_settings.ResourceFiles)
            {
                if (info.InSearchUse)
                {
                    if(info.PrimarySearchFile)
                    {
                        newGroup.PrimaryFile = info;
                        hasPrimary = true;
                    }    
                    newGroup.GroupList.Add(info);
                }
            }
            if(name == TempGroupName)
            {
                throw new LocalisationEditorException("Group name \"" + TempGroupName + "\" is reserved");
            }
            if (hasPrimary)
            {
                DeleteTemporaryGroup();
                return newGroup;
            }
            else
            {
                throw new LocalisationEditorException("Group cannot be added without a primary search file");
            }
        }
        public void DeleteTemporaryGroup()
        {
            foreach (FileGroup group in FileGroups)
            {
                if (group.GroupName == TempGroupName)
                {
                    FileGroups.Remove(group);
                    break;
                }
            }
            Logger.Log("SettingsViewModel: TempGroup deleted");
        }
        /// <summary>
        /// Reports a clash by throwing LocalisationEditorException instead of returning a value,
        /// and returns normally when the name is free. The temporary group's name counts as taken
        /// too.
        /// </summary>
        public void IsGroupNameAlreadyInUse(string groupName)
        {
            bool isInUse = false;
            foreach(FileGroup g in FileGroups)
            {
                if(g.GroupName == groupName)
                {
                    isInUse = true;
                }
            }
            if(isInUse)
            {
                throw new LocalisationEditorException("Name \"" + groupName + "\" is already in use");
            }
        }
        /// <summary>
        /// Compares by FilePath rather than by object, so a different LocalisationEditorFileInfo
        /// with the same path also counts. The temporary group is included in the check.
        /// </summary>
        public bool IsFilePrimaryInAnyGroup(LocalisationEditorFileInfo selectedFile)
        {
            foreach(var g in FileGroups)
            {
                if(g.PrimaryFile != null && g.PrimaryFile.FilePath == selectedFile.FilePath)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The temporary group is kept even when its primary matches, and a group without a primary
        /// is kept too. i is stepped back after a removal so the element shifted into slot i is
        /// checked too.
        /// </summary>
        public void RemoveGroupsWithGivenPrimary(LocalisationEditorFileInfo selectedFile)
        {
            for(int i = 0; i < FileGroups.Count; i++)
            {
                if(FileGroups[i].PrimaryFile != null && FileGroups[i].PrimaryFile.FilePath == selectedFile.FilePath && FileGroups[i].GroupName != TempGroupName)
                {
                    FileGroups.Remove(FileGroups[i]);
                    i--;
                }
            }
        }
        /// <summary>
        /// Removes every entry with the path from every group, including the temporary one; a
        /// group's PrimaryFile is left untouched. i is stepped back after a removal so the entry
        /// shifted into slot i is checked too.
        /// </summary>
        public void RemoveFileFromGroups(LocalisationEditorFileInfo selectedFile)
        {
            foreach (FileGroup group in FileGroups)
            {
                for(int i = 0; i < group.GroupList.Count; i++)
                {
                    if(group.GroupList[i].FilePath == selectedFile.FilePath)
                    {
                        group.GroupList.Remove(group.GroupList[i]);
                        i--;
                    }
                }
            }
        }
    }
}
