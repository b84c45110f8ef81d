/*
 * Numbers the tabs and the sub view models from zero, in declared order.
 */
namespace LocEditExten
{
	public enum TabIndex
	{
		KeySearchTabIndex,
		TranslationSearchTabIndex,
		KeyDeletionTabIndex,
		DocumentSearchTabIndex,
		SettingsTabIndex
	}

	public enum SubViewModelIndex
	{
		DataHolderIndex,
		MessageBoxIndex,
		FileGroupIndex
	}
}
