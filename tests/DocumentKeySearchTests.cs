/*
 * Writes a primary file holding only "a" and an in-use English file holding "a" and "b", then
 * looks up both keys under each value of DocumentKeySearchOnlyPrimary.
 */
using System.Collections.Generic;
using System.Linq;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// The document key search's lookup of the keys found in a document, as
    /// DocumentKeySearchViewModel runs it.
    /// </summary>
    public class DocumentKeySearchTests : DataFolderTest
    {
        /// <summary>
        /// With true, "b" is not in the primary file, so it comes back with a null translation and
        /// KeyFound false; with false, it is read from strings.en.resx as "B en".
        /// </summary>
        [Theory]
        [InlineData(true, "A fi", null)]
        [InlineData(false, "A fi", "B en")]
        public void Lookup_UsesThePrimaryFile_AndOtherInUseFilesOnlyWhenAllowed(bool onlyPrimary, string first, string second)
        {
            var settings = new LocalisationEditorSettings { DocumentKeySearchOnlyPrimary = onlyPrimary };
            settings.ResourceFiles.Add(Info(WriteResx("strings.en.resx", "a", "A en", "b", "B en")));
            // The primary file is added second, yet "a" still reads "A fi", so the primary flag
            // decides, not list order.
            settings.ResourceFiles.Add(Info(WriteResx("strings.resx", "a", "A fi"), primary: true));
            var keys = new List<TranslationObject> { new TranslationObject { LocKey = "a" }, new TranslationObject { LocKey = "b" } };

            List<TranslationObject> found = new SearchAndEditHandler(settings).FindTranslationsFromInUseFilesAsync(keys).Result;

            Assert.Equal(new[] { "a", "b" }, found.Select(t => t.LocKey));
            Assert.Equal(new[] { first, second }, found.Select(t => t.Translation));
            Assert.Equal(second != null, found[1].KeyFound);
        }
    }
}
