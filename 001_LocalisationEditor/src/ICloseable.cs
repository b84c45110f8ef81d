/*
 * Contract for a view model that saves its state when its window closes.
 */
namespace LocalisationEditor
{
    public interface ICloseable
    {
        void CloseAndSave();
    }
}
