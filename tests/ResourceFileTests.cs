/*
 * Calls SettingsHelper.AddFiles with real files in the data folder, and
 * LocalisationEditorFileInfoHelper.GetFilesInAllDirectories over a small folder tree. AddFiles is
 * expected to take a file's language from its name, add it out of search use, and throw on a path
 * already listed, a non-.resx file or a missing file.
 */
using System.IO;
using System.Linq;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// Adding resource files in the settings tab, one by one or all under a folder.
    /// </summary>
    public class ResourceFileTests : DataFolderTest
    {
        [Fact]
        public void AddFiles_AddsNewPaths_SkipsListedOnes_AndRefusesInvalidOnes()
        {
            var settings = new LocalisationEditorSettings();
            string first = WriteResx("strings.resx");
            string second = WriteResx("strings.en.resx");

            SettingsHelper.AddFiles(new[] { first }, settings);
            LocalisationEditorFileInfo added = Assert.Single(settings.ResourceFiles);
            Assert.Equal("strings.resx", added.FileName);
            Assert.Equal(LocalisationEditorFileInfoHelper.BaseLanguage, added.FileLanguage);
            Assert.False(added.InSearchUse);

            Assert.Throws<LocalisationEditorException>(() => SettingsHelper.AddFiles(new[] { first }, settings));
            Assert.Single(settings.ResourceFiles);

            // The batch holds one listed path and one new one; it throws, yet the English file is
            // added, so a failing path does not undo the others.
            Assert.Throws<LocalisationEditorException>(() => SettingsHelper.AddFiles(new[] { first, second }, settings));
            Assert.Equal("en", settings.ResourceFiles.Last().FileLanguage);

            File.WriteAllText(Path.Combine(Folder, "notes.txt"), "");
            Assert.Throws<LocalisationEditorException>(() => SettingsHelper.AddFiles(new[] { Path.Combine(Folder, "notes.txt") }, settings));
            Assert.Throws<LocalisationEditorException>(() => SettingsHelper.AddFiles(new[] { Path.Combine(Folder, "missing.resx") }, settings));
            // Still two files, so the rejected paths added nothing.
            Assert.Equal(2, settings.ResourceFiles.Count);
        }

        [Fact]
        public void GetFilesInAllDirectories_FindsStringsFilesInSubfolders()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "sub"));
            string nested = WriteResx(Path.Combine("sub", "strings.en.resx"));
            string top = WriteResx("strings.resx");
            WriteResx("other.resx");

            // The search goes down into subfolders and matches the name pattern, so other.resx is
            // left out.
            string[] found = LocalisationEditorFileInfoHelper.GetFilesInAllDirectories(Folder, "strings*.resx");

            Assert.Equal(new[] { nested, top }.OrderBy(p => p), found.OrderBy(p => p));
            // When nothing matches the result is null, not an empty array.
            Assert.Null(LocalisationEditorFileInfoHelper.GetFilesInAllDirectories(Folder, "none*.resx"));
        }
    }
}
