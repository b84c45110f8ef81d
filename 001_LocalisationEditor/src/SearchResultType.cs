/*
 * The outcome of the last search, read through ISearchAndEditHandler.SearchResult.
 */
namespace LocalisationEditor
{
    public enum SearchResultType
    {
        NoSearch,
        Translations,
        Keys,
        NonFound
    }
}
