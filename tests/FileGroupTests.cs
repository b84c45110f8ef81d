/*
 * The tests share one settings object with three empty files and give FileGroupViewModel a plain
 * group collection, so each test sets the search flags itself. The view model is expected to keep
 * a temporary group built from the in-use files whenever no named group remains, to refuse the
 * reserved name, a taken name and a group with no primary file, and to copy a group's members onto
 * the files' flags when it becomes active. FileGroupProvider saves groups to
 * LocalisationEditorFileGroups.txt in the data folder and reads them back when built.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// File groups: FileGroupViewModel as the settings tab drives it, and FileGroupProvider saving
    /// and loading them.
    /// </summary>
    public class FileGroupTests : DataFolderTest
    {
        private readonly LocalisationEditorSettings m_settings = new LocalisationEditorSettings();
        private readonly LocalisationEditorFileInfo m_primary;
        private readonly LocalisationEditorFileInfo m_english;
        private readonly LocalisationEditorFileInfo m_swedish;

        public FileGroupTests()
        {
            m_primary = Info(WriteResx("strings.resx"));
            m_english = Info(WriteResx("strings.en.resx"));
            m_swedish = Info(WriteResx("strings.sv.resx"));
            m_settings.ResourceFiles.Add(m_primary);
            m_settings.ResourceFiles.Add(m_english);
            m_settings.ResourceFiles.Add(m_swedish);
        }

        [Fact]
        public void Groups_AreBuiltFromTheInUseFiles_AndSetTheFlagsWhenActive()
        {
            var groups = new ObservableCollection<FileGroup>();
            // The view model changes the given collection in place, which is what the assertions
            // on groups observe.
            var viewModel = new FileGroupViewModel(groups, new FileGroup(), m_settings, null);
            // Base and English are marked in use with base as primary, and the temporary group is
            // expected to hold just those two with base as its primary.
            m_primary.InSearchUse = m_primary.PrimarySearchFile = m_english.InSearchUse = true;

            viewModel.SetDefaultGroup();
            FileGroup temporary = Assert.Single(groups);
            Assert.Equal(SettingsViewModel.TempGroupName, temporary.GroupName);
            Assert.Equal(new[] { m_primary, m_english }, temporary.GroupList);
            Assert.Same(m_primary, temporary.PrimaryFile);

            // The temporary group's name is reserved, so adding under it throws; a new name then
            // replaces the temporary group instead of joining it, and becomes active.
            Assert.Throws<LocalisationEditorException>(() => viewModel.AddNewGroup(SettingsViewModel.TempGroupName));
            viewModel.AddNewGroup("Finnish and English");
            FileGroup group = Assert.Single(groups);
            Assert.Same(group, viewModel.ActiveFileGroup);
            // A taken name is reported by an exception rather than by a return value.
            Assert.Throws<LocalisationEditorException>(() => viewModel.IsNameAlreadyInUse("Finnish and English"));

            // The flags are moved away from the group's members before the group is set active
            // again; afterwards English is back in use and Swedish out, so membership decides, not
            // the current flags.
            m_swedish.InSearchUse = true;
            m_english.InSearchUse = false;
            viewModel.ActiveFileGroup = group;
            Assert.True(m_english.InSearchUse);
            Assert.False(m_swedish.InSearchUse);
            Assert.True(m_primary.PrimarySearchFile);

            // With no file marked primary, a new group is refused and the one named group stays.
            m_primary.PrimarySearchFile = false;
            Assert.Throws<LocalisationEditorException>(() => viewModel.AddNewGroup("No primary"));
            Assert.Single(groups);

            // Deleting the only named group leaves a temporary group in its place, and that group
            // becomes active.
            viewModel.DeleteGroup();
            Assert.Equal(SettingsViewModel.TempGroupName, Assert.Single(groups).GroupName);
            Assert.Same(groups[0], viewModel.ActiveFileGroup);
        }

        [Fact]
        public void Provider_WritesGroups_AndLoadsThemWithActiveGroupPrimaryAndSolutionBinding()
        {
            var provider = new FileGroupProvider(m_settings, null);
            provider.FileGroups.Add(new FileGroup { GroupName = "Bound", PrimaryFile = m_english, SolutionBindingPath = @"C:\Code\App.sln", GroupList = { m_primary, m_english } });
            provider.FileGroups.Add(new FileGroup { GroupName = "Swedish", PrimaryFile = m_swedish, GroupList = { m_swedish } });
            var viewModel = new FileGroupViewModel(provider.FileGroups, provider.ActiveGroup, m_settings, null);
            // The reload reports "Swedish" as active, so the active choice held by this view model
            // is saved along with the groups.
            viewModel.ActiveFileGroup = provider.FileGroups[1];

            provider.WriteFileGroups(viewModel);
            var loaded = new FileGroupProvider(m_settings, null);

            Assert.Equal(2, loaded.FileGroups.Count);
            Assert.Equal("Swedish", loaded.ActiveGroup.GroupName);
            FileGroup bound = loaded.FileGroups[0];
            Assert.Equal("Bound", bound.GroupName);
            Assert.Equal(@"C:\Code\App.sln", bound.SolutionBindingPath);
            // Assert.Same shows the loaded group refers to the file objects already in m_settings,
            // not to new ones built from the saved paths.
            Assert.Same(m_english, bound.PrimaryFile);
            Assert.Equal(new[] { m_primary, m_english }, bound.GroupList);
            Assert.Empty(loaded.ErrorList);
        }

        [Fact]
        public void RemovingAGroupsPrimaryFile_RemovesThatGroup_AndKeepsATemporaryGroupWithoutPrimary()
        {
            var groups = new ObservableCollection<FileGroup>();
            var viewModel = new FileGroupViewModel(groups, new FileGroup(), m_settings, null);
            groups.Add(new FileGroup { GroupName = "English", PrimaryFile = m_english, GroupList = { m_english, m_swedish } });

            // English is the primary of the only group, so that group goes even though Swedish is
            // still in it; no file in m_settings is flagged primary, so the temporary group that
            // appears has none.
            viewModel.RemoveGroupsWithGivenPrimary(m_english);
            Assert.Equal(SettingsViewModel.TempGroupName, Assert.Single(groups).GroupName);
        }

        [Fact]
        public void Provider_SkipsMalformedLines_AndLoadsTheGroupsAfterThem()
        {
            // Holds a path before any group, a line with no "|" and an unknown tag; all are
            // expected to be skipped, with both groups loaded, the leading "!" making "Second"
            // active and its list keeping the two later paths.
            File.WriteAllLines(Path.Combine(Folder, "LocalisationEditorFileGroups.txt"), new[]
            {
                "FilePath|" + m_primary.FilePath,
                "FileGroup|First",
                "FilePath|!" + m_primary.FilePath,
                "no separator",
                "Unknown|line",
                "FileGroup|!Second",
                "FilePath|!" + m_english.FilePath,
                "FilePath|" + m_swedish.FilePath,
            });
            var loaded = new FileGroupProvider(m_settings, null);

            Assert.Equal(new[] { "First", "Second" }, loaded.FileGroups.Select(g => g.GroupName));
            Assert.Equal("Second", loaded.ActiveGroup.GroupName);
            Assert.Equal(new[] { m_english, m_swedish }, loaded.FileGroups[1].GroupList);
        }
    }
}
