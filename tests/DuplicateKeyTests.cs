/*
 * Writes one primary file in which "a" occurs twice and "b" three times, then checks
 * SettingsHandler's duplicate report and deletion. Each test gets a fresh file from the
 * constructor, because xUnit builds a new instance for every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    public class DuplicateKeyTests : DataFolderTest
    {
        private readonly LocalisationEditorSettings m_settings = new LocalisationEditorSettings();
        private readonly string m_file;

        public DuplicateKeyTests()
        {
            // Pairs in order: a=1, b=2, a=3, b=4, b=5, c=6; keeping the first of each leaves 1, 2
            // and 6, and the reported count is 2, matching the two duplicated keys although three
            // entries go.
            m_file = WriteResx("strings.resx", "a", "1", "b", "2", "a", "3", "b", "4", "b", "5", "c", "6");
            m_settings.ResourceFiles.Add(Info(m_file, primary: true));
        }

        [Fact]
        public void CheckReportsEachDuplicate_ThenDeleteKeepsTheFirstOfEach()
        {
            var handler = new SettingsHandler(m_settings);

            string report = handler.CheckResourceFilesForDuplicateKeys();
            Assert.Equal(new[] { "Duplicates:", "strings.resx: \"a\"", "strings.resx: \"b\"" }, report.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

            Assert.StartsWith("In total 2 duplicate keys were deleted!", handler.DeleteDuplicates());
            Assert.Equal(new[] { "1", "2", "6" }, Values());
        }

        [Fact]
        public void DeleteBeforeCheck_ScansTheFilesFirst()
        {
            // DeleteDuplicates runs with no check before it, so it is expected to find the
            // duplicates itself.
            Assert.StartsWith("In total 2 duplicate keys were deleted!", new SettingsHandler(m_settings).DeleteDuplicates());
            Assert.Equal(new[] { "1", "2", "6" }, Values());
        }

        private string[] Values()
        {
            // The non-greedy match reads the values in file order, which works because WriteResx
            // puts each value on one line.
            return Regex.Matches(File.ReadAllText(m_file), "<value>(.*?)</value>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
