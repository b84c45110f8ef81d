/*
 * Exposes the file groups to the view and keeps the settings' search flags in step with the chosen
 * group. Each set of ActiveFileGroup clears InSearchUse and PrimarySearchFile on all resource
 * files, then sets them for the group's members and its primary. A FileGroupHandler works on the
 * same collection. Because it builds new and temporary groups from those flags, each new group
 * starts from the files of the group that was active before it. Selection changes reach
 * ComboBoxUpdate, which runs the action stored for the current tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LocalisationEditor
{
    public class FileGroupViewModel : NotificationObject
    {
        private LocalisationEditorSettings m_settings;
        private FileGroupHandler m_fileGroupHandler;
        private IMainViewModel m_mainViewModel;

        private FileGroup m_activeFileGroup;
        public FileGroup ActiveFileGroup
        {
            get
            {
                return m_activeFileGroup;
            }
            set
            {
                // SetActiveGroup runs before SetAndRaise, so the flags are already updated when
                // listeners see the change. A null group leaves every file unflagged.
                SetActiveGroup(value);
                SetAndRaise(ref m_activeFileGroup, value);
            }
        }
        /// <summary>
        /// Maps a tab index to the action run when the group selection changes while that tab is
        /// selected.
        /// </summary>
        public Dictionary<int, Action> ComboBoxItemChangedUpdateDict { get; set; } = new Dictionary<int, Action>();
        public ObservableCollection<FileGroup> FileGroups { get; set; }

        public FileGroupViewModel(ObservableCollection<FileGroup> fileGroups, FileGroup activeGroup, LocalisationEditorSettings settings, IMainViewModel mainViewModel)
        {
            m_settings = settings;
            m_fileGroupHandler = new FileGroupHandler(settings, fileGroups, activeGroup);
            FileGroups = fileGroups;
            ActiveFileGroup = activeGroup;
            m_mainViewModel = mainViewModel;

            // By now the flags already match activeGroup, so the temporary group takes
            // activeGroup's files.
            if(FileGroups.Count == 0)
            {
                SetDefaultGroup();
            }
        }
        public void ClearFileGroups()
        {
            FileGroups.Clear();
            // The flags still match the old active group here, so the new temporary group holds
            // its files.
            SetDefaultGroup();
        }
        public void SetActiveGroup(FileGroup activeGroup)
        {
            foreach (var info in m_settings.ResourceFiles)
            {
                info.InSearchUse = false;
                info.PrimarySearchFile = false;
            }
            if (activeGroup != null)
            {
                foreach (var fileInfo in activeGroup.GroupList)
                {
                    fileInfo.InSearchUse = true;
                }
                if (activeGroup.PrimaryFile != null)
                {
                    activeGroup.PrimaryFile.PrimarySearchFile = true;
                }
            }
        }
        public void DeleteGroup()
        {
            // With one group left, a temporary group is inserted first, sharing the active group's
            // GroupList object and primary. This way a group remains after the deletion and
            // becomes active.
            if(FileGroups.Count == 1)
            {
                FileGroup newGroup = new FileGroup();
                newGroup.GroupList = ActiveFileGroup.GroupList;
                newGroup.GroupName = FileGroupHandler.TempGroupName;
                newGroup.PrimaryFile = ActiveFileGroup.PrimaryFile;
                FileGroups.Insert(0, newGroup);
            }
            FileGroups = m_fileGroupHandler.DeleteGroup(ActiveFileGroup);
            ActiveFileGroup = FileGroups.ElementAt(0);
        }
        public void SetDefaultGroup()
        {
            ActiveFileGroup = m_fileGroupHandler.SetTemporaryGroup();
        }
        public void AddNewGroup(string name)
        {
            // The handler throws on a reserved name or a missing primary, so the lines below run
            // only on success, after it has removed the temporary group.
            FileGroup newGroup = m_fileGroupHandler.AddNewGroup(name);
            ActiveFileGroup = newGroup;
            FileGroups.Add(newGroup);
        }
        public void DeleteTempGroup()
        {
            m_fileGroupHandler.DeleteTemporaryGroup();
        }
        public void IsNameAlreadyInUse(string groupName)
        {
            m_fileGroupHandler.IsGroupNameAlreadyInUse(groupName);
        }
        public bool IsFilePrimaryInGroup(LocalisationEditorFileInfo selectedFile)
        {
            return m_fileGroupHandler.IsFilePrimaryInAnyGroup(selectedFile);
        }
        public void RemoveGroupsWithGivenPrimary(LocalisationEditorFileInfo selectedFile)
        {
            m_fileGroupHandler.RemoveGroupsWithGivenPrimary(selectedFile);
        }
        public void RemoveFromGroups(LocalisationEditorFileInfo selectedFile)
        {
            m_fileGroupHandler.RemoveFileFromGroups(selectedFile);
        }
        public void ComboBoxUpdate()
        {
            int index = m_mainViewModel.SelectedTabIndex;
            // A tab with no entry in the dictionary gets no update.
            if (ComboBoxItemChangedUpdateDict.ContainsKey(index))
            {
                ComboBoxItemChangedUpdateDict[index]();
            }
        }
        public int GetGroupFileCount(FileGroup group)
        {
            return group.GroupList.Count();
        }
    }
}
