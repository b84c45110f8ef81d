/*
 * Feeds keys into SearchHistoryHandler with a length of 3, then checks the list, stepping and
 * saving. After a, b, c, d the list is d, c, b; "b" again moves to the front as b, d, c; "btn*"
 * does not remain once "btn_ok" comes, giving btn_ok, b, d.
 */
using System.IO;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    public class SearchHistoryTests : DataFolderTest
    {
        [Fact]
        public void History_KeepsNewestFirst_TrimsToLength_StepsAndIsSaved()
        {
            var settings = new LocalisationEditorSettings { SearchHistoryLength = 3 };
            string path = Path.Combine(Folder, "KeySearchHistory.txt");
            var history = new SearchHistoryHandler(path, settings);

            foreach (string key in new[] { "a", "b", "c", "d", "b", "btn*", "btn_ok" })
            {
                history.UpdateKeySearchHistory(key);
            }
            Assert.Equal(new[] { "btn_ok", "b", "d" }, history.SearchHistory);

            // ActiveToNext walks towards older entries and stays on the oldest; ActiveToPrevious
            // walks back and gives null past the newest.
            Assert.Equal("btn_ok", history.ActiveToNext());
            Assert.Equal("b", history.ActiveToNext());
            Assert.Equal("d", history.ActiveToNext());
            Assert.Equal("d", history.ActiveToNext());
            Assert.Equal("b", history.ActiveToPrevious());
            Assert.Equal("btn_ok", history.ActiveToPrevious());
            Assert.Null(history.ActiveToPrevious());

            history.SaveKeyHistory();
            Assert.Equal(new[] { "btn_ok", "b", "d" }, new SearchHistoryHandler(path, settings).SearchHistory);
        }
    }
}
