/*
 * Searches translation values of the in-use files and checks match order and case handling.
 */
using System.Linq;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    public class TranslationSearchTests : DataFolderTest
    {
        [Fact]
        public void FindTranslationKeys_PutsExactMatchesFirst_ThenPrefixes_AndHonoursCase()
        {
            var settings = new LocalisationEditorSettings();
            settings.ResourceFiles.Add(Info(WriteResx("strings.resx", "contains", "Not ok here", "prefix", "Ok then", "exact", "ok", "none", "Cancel"), primary: true));
            settings.ResourceFiles.Add(Info(WriteResx("strings.en.resx", "unused", "ok"), inUse: false));
            var handler = new TranslationSearchHandler(settings);

            // Without case: exact "ok" first, then "Ok then" which starts with it, then "Not ok
            // here" which contains it; "Cancel" and the out-of-use file's "ok" are left out.
            handler.FindTranslationKeys("OK", false);
            Assert.Equal(new[] { "exact", "prefix", "contains" }, handler.Translations.Select(t => t.LocKey));

            // With case honoured, only "Ok then" matches "Ok".
            handler.FindTranslationKeys("Ok", true);
            Assert.Equal("prefix", Assert.Single(handler.Translations).LocKey);
        }
    }
}
