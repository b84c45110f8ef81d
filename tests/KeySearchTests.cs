/*
 * Uses a primary base file with four keys, an in-use English file that shares "ab_one" and adds
 * "ab_english", and a Swedish file out of search use. A search for an existing key gives
 * translations from the in-use files, while a search with "*", or one that finds no such key,
 * gives a key list instead; SearchResult and LastStarSearch tell the cases apart. Edits pass
 * through CheckTranslationObjectchanges and then EditKey, and new keys through AddKey.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using LocalisationEditor;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// The key search tab's jobs, through SearchAndEditHandler as KeySearchViewModel calls it.
    /// </summary>
    public class KeySearchTests : DataFolderTest
    {
        private readonly LocalisationEditorSettings m_settings = new LocalisationEditorSettings();
        private readonly string m_primary;
        private readonly string m_english;

        public KeySearchTests()
        {
            // The keys put "ab" at the start ("ab_one"), the end ("x_ab") and the middle ("xaby")
            // of primary keys, with "other" matching nothing.
            m_primary = WriteResx("strings.resx", "ab_one", "Yksi", "x_ab", "Kaksi", "xaby", "Kolme", "other", "Muu");
            m_english = WriteResx("strings.en.resx", "ab_one", "One", "ab_english", "English");
            string swedish = WriteResx("strings.sv.resx", "ab_one", "Ett");
            m_settings.ResourceFiles.Add(Info(m_primary, primary: true));
            m_settings.ResourceFiles.Add(Info(m_english));
            // Swedish holds "ab_one" too, so its absence from the exact search shows that
            // out-of-use files are skipped.
            m_settings.ResourceFiles.Add(Info(swedish, inUse: false));
        }

        [Fact]
        public void ExactKey_IsFoundInEveryInUseFile()
        {
            var handler = new SearchAndEditHandler(m_settings);
            handler.FindKeyTranslationsAsync("ab_one").Wait();

            Assert.Equal(SearchResultType.Translations, handler.SearchResult);
            // Sorted before comparing, as the order in which files are read is not fixed by the
            // test.
            Assert.Equal(new[] { "One", "Yksi" }, handler.Translations.Select(t => t.Translation).OrderBy(t => t));
        }

        /// <summary>
        /// Star patterns match only the primary file's keys: "ab*" needs the prefix, "*ab" the
        /// suffix and "*ab*" any position, so "ab_english" from the English file never appears.
        /// </summary>
        [Theory]
        [InlineData("ab*", new[] { "ab_one" })]
        [InlineData("*ab", new[] { "x_ab" })]
        [InlineData("*ab*", new[] { "ab_one", "x_ab", "xaby" })]
        public void WildcardKey_ListsMatchingKeysOfThePrimaryFile(string search, string[] expected)
        {
            var handler = new SearchAndEditHandler(m_settings);
            handler.FindKeyTranslationsAsync(search).Wait();

            Assert.Equal(SearchResultType.Keys, handler.SearchResult);
            Assert.True(handler.LastStarSearch);
            Assert.Equal(expected, handler.KeySearchResults);
        }

        [Fact]
        public void KeyNotFound_FallsBackToTheKeysThatContainIt()
        {
            var handler = new SearchAndEditHandler(m_settings);
            // "ab" is no key, so the search falls back to keys that contain it, this time
            // including "ab_english" from the English file, and LastStarSearch stays false.
            handler.FindKeyTranslationsAsync("ab").Wait();

            Assert.Equal(SearchResultType.Keys, handler.SearchResult);
            Assert.False(handler.LastStarSearch);
            Assert.Equal(new[] { "ab_english", "ab_one", "x_ab", "xaby" }, handler.KeySearchResults.OrderBy(k => k));
        }

        [Fact]
        public void EditTranslations_ChangesFoundKeys_AndAddsTheKeyToAFileThatLacksIt()
        {
            // The empty German file is added in use; it lacks "x_ab", as does the English file.
            string newLanguage = WriteResx("strings.de.resx");
            m_settings.ResourceFiles.Add(Info(newLanguage));
            var handler = new SearchAndEditHandler(m_settings);
            handler.FindKeyTranslationsAsync("x_ab").Wait();
            var grid = new ObservableCollection<TranslationObject>(handler.Translations.Select(t => new TranslationObject(t)));
            foreach (TranslationObject row in grid)
            {
                row.Translation = row.FilePath == m_primary ? "Uusi" : "Neu " + row.FileName;
            }

            ObservableCollection<TranslationObject> changes = handler.CheckTranslationObjectchanges(grid);
            // Three changed rows: the primary file, and English and German, which both lack the
            // key; Swedish is out of use and gets no row.
            Assert.Equal(3, changes.Count);
            handler.EditKey(changes.ToList(), "x_ab");

            // Searching again reads the files back, and every row has KeyFound, so EditKey added
            // the key to the two files that lacked it.
            handler.FindKeyTranslationsAsync("x_ab").Wait();
            Assert.All(handler.Translations, t => Assert.True(t.KeyFound));
            Assert.Equal("Uusi", handler.Translations.Single(t => t.FilePath == m_primary).Translation);
            Assert.Equal("Neu strings.de.resx", handler.Translations.Single(t => t.FilePath == newLanguage).Translation);
        }

        [Fact]
        public void EditTranslations_RefusesAngleBrackets_AndWritesNoRowOfTheEdit()
        {
            var handler = new SearchAndEditHandler(m_settings);
            handler.FindKeyTranslationsAsync("ab_one").Wait();
            var grid = new ObservableCollection<TranslationObject>(handler.Translations.Select(t => new TranslationObject(t)));
            grid.Single(t => t.FilePath == m_english).Translation = "Uno";
            grid.Single(t => t.FilePath == m_primary).Translation = "<b>Yksi</b>";

            // Ordering on FilePath == m_primary puts the English row first, since false sorts
            // before true, so the valid "Uno" edit comes before the bracketed one; the file checks
            // then show that not even that earlier row was written.
            var changes = handler.CheckTranslationObjectchanges(grid).OrderBy(t => t.FilePath == m_primary).ToList();
            Assert.Throws<LocalisationEditorException>(() => handler.EditKey(changes, "ab_one"));
            Assert.DoesNotContain("<b>", File.ReadAllText(m_primary));
            Assert.DoesNotContain("Uno", File.ReadAllText(m_english));
        }

        [Fact]
        public void AddKey_WritesIntoThePrimaryFile_AndRefusesOtherCharacters()
        {
            var handler = new SearchAndEditHandler(m_settings);
            // The key, value and comment are expected in the primary file only, which the English
            // file check confirms.
            handler.AddKey("new_key_2", "Uusi", "kommentti");

            TranslationObject added = handler.FindTranslationFromPrimaryFile("new_key_2");
            Assert.True(added.KeyFound);
            Assert.Equal("Uusi", added.Translation);
            Assert.Equal("kommentti", added.Comment);
            Assert.DoesNotContain("new_key_2", File.ReadAllText(m_english));

            // "New-Key" has a capital letter and a hyphen; it is refused with an exception and
            // nothing reaches the primary file.
            Assert.Throws<LocalisationEditorException>(() => handler.AddKey("New-Key", "Uusi", null));
            Assert.DoesNotContain("New-Key", File.ReadAllText(m_primary));
        }
    }
}
