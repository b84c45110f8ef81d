/*
 * The main view model enables tabs, activates the selected one and saves each on close.
 */
namespace LocalisationEditor
{
    public interface ITabViewModel
    {
        bool TabEnabled { get; set; }
        void Activated();
        void SaveWhenClosed();
        void FileGroupComboBoxChanged();
    }
}
