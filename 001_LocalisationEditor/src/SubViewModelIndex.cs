/*
 * Positions in MainWindowViewModel.SubViewModels; the values must match the insertion order there.
 */
namespace LocalisationEditor
{
    public enum SubViewModelIndex
    {
        DataHolderIndex,
        MessageBoxIndex,
        FileGroupIndex
    }
}
