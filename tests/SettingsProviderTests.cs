using System.IO;
using LocalisationEditor;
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
            LocalisationEditorSettings settings = provider.LoadSettings();

            string text = File.ReadAllText(Path.Combine(Folder, "LocalisationEditorSettings.txt"));
            Assert.Contains("KeySearchHistoryLength|20", text);
            Assert.Contains("SearchFileExtensionPattern|*.cs;*.csv;*.xaml", text);
            Assert.Contains("DocumentKeySearchOnlyPrimary|True", text);
            Assert.Empty(provider.ErrorList);

            settings.SearchHistoryLength = 7;
            settings.ShowNotFoundTranslations = false;
            settings.ResourceFiles.Add(Info(strings, primary: true));
            provider.WriteSettings();

            var reloaded = new SettingsProvider(null);
            LocalisationEditorSettings read = reloaded.LoadSettings();
            Assert.Empty(reloaded.ErrorList);
            Assert.Equal(7, read.SearchHistoryLength);
            Assert.False(read.ShowNotFoundTranslations);
            Assert.Equal(strings, Assert.Single(read.ResourceFiles).FilePath);
            Assert.True(read.ResourceFiles[0].PrimarySearchFile);
        }
    }
}
