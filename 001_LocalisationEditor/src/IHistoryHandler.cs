/*
 * Receives the string of an item chosen from a history list.
 */
namespace LocalisationEditor
{
    public interface IHistoryHandler
    {
        void HistoryObjectSelected(string selectedItem);
    }
}
