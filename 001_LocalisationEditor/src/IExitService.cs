/*
 * Lets a view model end the editor; MainWindow implements it by exiting the process.
 */
namespace LocalisationEditor
{
    public interface IExitService
    {
        void EditorExit();
    }
}
