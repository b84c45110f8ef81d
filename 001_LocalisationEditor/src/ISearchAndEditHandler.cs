/*
 * A search is started with FindKeyTranslations or FindKeyTranslationsAsync, and its outcome is
 * then read from the properties, with SearchResult telling which kind of result was produced.
 * EditKey, AddKey and CheckTranslationObjectchanges act on translation objects, and
 * GetPrimarySearchFile returns file information.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace LocalisationEditor
{
    /// <summary>
    /// Interface specifies object that can search and edit localisation entries
    /// </summary>
    public interface ISearchAndEditHandler
    {
        List<string> KeySearchResults { get; }
        bool LastStarSearch { get; }
        List<TranslationObject> Translations { get; }
        SearchResultType SearchResult { get; }
        string LastKey { get; }
        Task FindKeyTranslationsAsync(string keyValue);
        void FindKeyTranslations(string keyValue);
        ObservableCollection<TranslationObject> CheckTranslationObjectchanges(ObservableCollection<TranslationObject> newTranslations);
        void EditKey(List<TranslationObject> newTranslations, string keyValue);
        void AddKey(string key , string translation , string comment);
        LocalisationEditorFileInfo GetPrimarySearchFile();
    }
}
