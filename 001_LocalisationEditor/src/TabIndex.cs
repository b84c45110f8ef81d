/*
 * Positions of tabs in MainWindowViewModel.TabViewModels; the values must match the insertion
 * order there.
 */
namespace LocalisationEditor
{
    public enum TabIndex
    {
        KeySearchTabIndex,
        TranslationSearchTabIndex,
        KeyDeletionTabIndex,
        SettingsTabIndex
    }
}
