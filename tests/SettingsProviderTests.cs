/*
 * Runs SettingsProvider against LocalisationEditorSettings.txt in the data folder, which holds a
 * "Name|value" line per setting and a "FilePaths|" line followed by one resource path per line.
 * Loading when the file is absent writes the defaults; bad lines go to ErrorList and leave the
 * default value in place. The last test goes through MainWindowViewModel's start with a subclass
 * that answers its dialogs, for a settings file that cannot be opened.
 */
using System.Collections.Generic;
using System.IO;
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;
using Xunit;

namespace LocalisationEditor.Tests
{
    public class SettingsProviderTests : DataFolderTest
    {
        [Fact]
        public void LoadSettings_InEmptyFolder_WritesDefaults_AndWriteSettingsIsReadBack()
        {
            string strings = WriteResx("strings.resx", "ok", "Ok");
            var provider = new SettingsProvider(null);
            // No settings file exists yet, so loading writes the default one, whose text is
            // checked next.
            LocalisationEditorSettings settings = provider.LoadSettings();

            string text = File.ReadAllText(Path.Combine(Folder, "LocalisationEditorSettings.txt"));
            Assert.Contains("KeySearchHistoryLength|20", text);
            Assert.Contains("SearchFileExtensionPattern|*.cs;*.csv;*.xaml", text);
            Assert.Contains("DocumentKeySearchOnlyPrimary|True", text);
            Assert.Empty(provider.ErrorList);

            settings.SearchHistoryLength = 7;
            settings.ShowNotFoundTranslations = false;
            settings.ResourceFiles.Add(Info(strings, primary: true));
            // WriteSettings takes no argument, and the reload shows it saved the object
            // LoadSettings returned, with the changes made to it afterwards.
            provider.WriteSettings();

            var reloaded = new SettingsProvider(null);
            LocalisationEditorSettings read = reloaded.LoadSettings();
            Assert.Empty(reloaded.ErrorList);
            Assert.Equal(7, read.SearchHistoryLength);
            Assert.False(read.ShowNotFoundTranslations);
            Assert.Equal(strings, Assert.Single(read.ResourceFiles).FilePath);
            Assert.True(read.ResourceFiles[0].PrimarySearchFile);
        }

        [Fact]
        public void LoadSettings_ReportsUnknownKeysAndBadValues_AndKeepsTheDefaults()
        {
            // The comment line passes without error; a non-number, a non-boolean and an unknown
            // name give one error each; "KeySearchResultsLength|5" is applied; the missing path
            // after FilePaths gives the fourth error.
            File.WriteAllLines(Path.Combine(Folder, "LocalisationEditorSettings.txt"), new[]
            {
                "# comment",
                "KeySearchHistoryLength|many",
                "ShowNotFoundTranslations|yes",
                "NoSuchSetting|1",
                "KeySearchResultsLength|5",
                "FilePaths|",
                Path.Combine(Folder, "missing.resx"),
            });
            var provider = new SettingsProvider(null);
            LocalisationEditorSettings settings = provider.LoadSettings();

            Assert.Equal(4, provider.ErrorList.Count);
            Assert.Contains("KeySearchHistoryLength|many", provider.ErrorList[0]);
            Assert.Contains("ShowNotFoundTranslations|yes", provider.ErrorList[1]);
            Assert.Contains("NoSuchSetting|1", provider.ErrorList[2]);
            Assert.Contains("missing.resx", provider.ErrorList[3]);
            // The defaults 20 and true stay for the two bad values, and the missing path is not
            // added.
            Assert.Equal(20, settings.SearchHistoryLength);
            Assert.True(settings.ShowNotFoundTranslations);
            Assert.Equal(5, settings.SearchResultListLength);
            Assert.Empty(settings.ResourceFiles);
        }

        [Fact]
        public void WriteSettings_PutsAMissingFilePathsLineLast_SoEverySettingIsReadBack()
        {
            string strings = WriteResx("strings.resx", "ok", "Ok");
            // The file holds a single setting and no FilePaths line; the reload must still see
            // that setting, a changed default and the new path, all without error.
            File.WriteAllLines(Path.Combine(Folder, "LocalisationEditorSettings.txt"), new[] { "KeySearchHistoryLength|7" });
            var provider = new SettingsProvider(null);
            LocalisationEditorSettings settings = provider.LoadSettings();
            settings.ShowNotFoundTranslations = false;
            settings.ResourceFiles.Add(Info(strings, primary: true));
            provider.WriteSettings();

            var reloaded = new SettingsProvider(null);
            LocalisationEditorSettings read = reloaded.LoadSettings();
            Assert.Empty(reloaded.ErrorList);
            Assert.Equal(7, read.SearchHistoryLength);
            Assert.False(read.ShowNotFoundTranslations);
            Assert.Equal(strings, Assert.Single(read.ResourceFiles).FilePath);
        }

        [Fact]
        public void Editor_StartsWithEmptySettings_WhenTheSettingsFileCannotBeOpened()
        {
            // A folder under the settings file's name makes the file impossible to open.
            Directory.CreateDirectory(Path.Combine(Folder, "LocalisationEditorSettings.txt"));
            var editor = new EditorStart();

            Assert.Empty(editor.LoadSettings().ResourceFiles);
            // Exactly one dialog is expected, saying settings will not be saved, and the editor
            // goes on with no resource files.
            Assert.Contains("will not be saved", Assert.Single(editor.Shown));
        }

        /// <summary>
        /// The editor's start as far as its settings, answering every dialog with Accept.
        /// </summary>
        private class EditorStart : MainWindowViewModel, IDialogService
        {
            public readonly List<string> Shown = new List<string>();

            public EditorStart()
            {
                // Points the protected dialog service at this instance, so dialogs raised during
                // InitSettings arrive in ShowDialog below.
                m_dialogService = this;
            }

            public LocalisationEditorSettings LoadSettings()
            {
                // InitSettings fills the protected m_settings, which is handed back for the test
                // to inspect.
                InitSettings();
                return m_settings;
            }

            public DialogResult ShowDialog(DialogData dialogType)
            {
                // Each dialog's text is recorded so the test can count and read them.
                Shown.Add(dialogType.DialogText);
                return new DialogResult { Accepted = true };
            }
        }
    }
}
