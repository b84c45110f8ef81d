/*
 * Each test starts from a primary base file and an English file kept out of search use, both
 * holding "gone" and "kept". Deleting from all files is expected to reach the English file as
 * well, so it goes by every listed file and not only by those in use. Deleting checked rows
 * refuses to remove the key while another row still keeps it.
 */
using System.Collections.ObjectModel;
using System.IO;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// Deleting keys: from all files (the key search tab) and the deletion tab's checked rows.
    /// </summary>
    public class KeyDeletionTests : DataFolderTest
    {
        private readonly LocalisationEditorSettings m_settings = new LocalisationEditorSettings();
        private readonly string m_primary;
        private readonly string m_english;

        public KeyDeletionTests()
        {
            m_primary = WriteResx("strings.resx", "gone", "Poissa", "kept", "Pysyy");
            m_english = WriteResx("strings.en.resx", "gone", "Gone", "kept", "Kept");
            m_settings.ResourceFiles.Add(Info(m_primary, primary: true));
            // English is added out of search use to show that deleting from all files does not
            // depend on that flag.
            m_settings.ResourceFiles.Add(Info(m_english, inUse: false));
        }

        [Fact]
        public void DeleteKeyFromAllFiles_RemovesTheKeyFromEveryResourceFile()
        {
            new KeyDeletionHandler(m_settings).DeleteKeyFromAllFiles("gone");

            Assert.DoesNotContain("\"gone\"", File.ReadAllText(m_primary));
            Assert.DoesNotContain("\"gone\"", File.ReadAllText(m_english));
            Assert.Contains("\"kept\"", File.ReadAllText(m_english));
        }

        [Fact]
        public void DeleteKeys_KeepsThePrimaryKeyUnlessEveryRowIsChecked()
        {
            var primaryRow = new KeyDeletionViewModel.DataItem { Delete = true, TranslationData = Row(m_primary, true) };
            var englishRow = new KeyDeletionViewModel.DataItem { Delete = false, TranslationData = Row(m_english, false) };
            var rows = new ObservableCollection<KeyDeletionViewModel.DataItem> { primaryRow, englishRow };
            var handler = new KeyDeletionHandler(m_settings);

            // Only the primary row is checked, so DeleteKeys throws, and the file check after it
            // shows nothing was removed from the primary file either.
            Assert.Throws<LocalisationEditorException>(() => handler.DeleteKeys(rows));
            Assert.Contains("\"gone\"", File.ReadAllText(m_primary));

            // With every row checked, the same rows are accepted and the key leaves both files.
            englishRow.Delete = true;
            handler.DeleteKeys(rows);
            Assert.DoesNotContain("\"gone\"", File.ReadAllText(m_primary));
            Assert.DoesNotContain("\"gone\"", File.ReadAllText(m_english));
        }

        private static TranslationObject Row(string path, bool primary)
        {
            // Only the file name, path and primary flag differ between rows; every row carries the
            // key "gone".
            return new TranslationObject("fi", "x", Path.GetFileName(path), null, path, true, primary, "gone");
        }
    }
}
