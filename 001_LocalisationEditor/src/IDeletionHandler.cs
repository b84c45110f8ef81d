/*
 * Contract for deleting the keys listed in a collection of key deletion items.
 */
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    public interface IDeletionHandler
    {
        void DeleteKeys(ObservableCollection<KeyDeletionViewModel.DataItem> translations);
        
    }
}
