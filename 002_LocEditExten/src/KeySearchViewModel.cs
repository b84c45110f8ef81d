namespace LocEditExten
{
	using LocalisationEditor;
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows;

	/// <summary>View model for the Key search, subclasses the LocalisationEditor.KeySearchViewModel to allow for integration with VS Solution/backup files </summary>
	internal class KeySearchViewModel : LocalisationEditor.KeySearchViewModel, IVsSelectedTextUser
	{
		private const string ConfirmEditButtonText = "Accept";
		private const string DeclineEditButtonText = "Cancel";

		private IMainViewModel m_mainVM;
		private LocalisationEditorSettings m_settings;

		/// <summary>Gets or sets the find all text matches in solution command.</summary>
		/// <value>The find all matches in solution command.</value>
		public IDelegateCommand FindAllTextMatchesInSolutionCommand { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="KeySearchViewModel"/> class.
		/// </summary>
		/// <param name="settings">The settings.</param>
		/// <param name="dataholders"> The data holders(the loc file collection).</param>
		/// <param name="tabIndex">The tab index.</param>
		/// <param name="mainVM">Main view model.</param>
		public KeySearchViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataholders, int tabIndex, IMainViewModel mainVM = null)
			: base(settings, dataholders, tabIndex)
		{
			m_settings = settings;
			m_mainVM = mainVM;

			FindAllTextMatchesInSolutionCommand = DelegateCommand.Create(FindAllTextMatchesInSolutionAction);

			// The handler is assigned, not added, so only the most recently constructed view model
			// receives text selected in the code editor.
			VsServiceHandler.Instance.GetSelectedTextAction = SetTextFromEditor;
		}

		/// <summary>
		/// Sets the text to look for
		/// </summary>
		/// <param name="inputString">String to search after</param>
		public void SetTextFromEditor(string inputString)
		{
			// The key is stored even when no primary is configured; in that case nothing is
			// searched and no message is shown.
			LocKeyValue = inputString;

			if (SettingsHelper.GetPrimary(m_settings) != null)
			{
				// This needs a main view model whenever a primary is set, because the constructor
				// lets mainVM default to null.
				m_mainVM.SelectedTabIndex = (int)TabIndex.KeySearchTabIndex;
				// Null or empty input shows an error, while whitespace-only input is still
				// searched.
				if (inputString != null && inputString != string.Empty)
				{
					FindTranslations();
				}
				else
				{
					m_messageBoxVM.ShowErrorMessage("No text selected. Please select text you want to search.");
				}
			}
		}

		/// <summary>
		/// Wrapper for <see cref="VsServiceHandler.FindAllTextMatches(string)"/>.
		/// Catches any exceptions raised and displays the error messages
		/// </summary>
		public void FindAllTextMatchesInSolutionAction()
		{
			try
			{
				// Only LocalisationEditorException is caught; any other exception propagates to
				// the caller.
				VsServiceHandler.Instance.FindAllTextMatches(LocKeyValue);
			}
			catch (LocalisationEditorException e)
			{
				m_messageBoxVM.ShowErrorMessage(e);
			}
		}

		/// <summary>
		/// Builds the confirmation message about deletion.
		/// Done here so it can use the <see cref="VsServiceHandler.CheckIfKeyIsInSolution(string)"/> method
		/// </summary>
		protected override void DeleteConfirmation()
		{
			AcceptChangesButtonText = ConfirmEditButtonText;
			DeclineChangesButtonText = DeclineEditButtonText;

			try
			{
				// The solution is searched only when DeleteSolutionCheck is enabled; otherwise the
				// message says nothing about usage.
				if (m_settings.DeleteSolutionCheck)
				{
					if (VsServiceHandler.Instance.CheckIfKeyIsInSolution(LocKeyValue))
					{
						ConfirmationMessage = "Are you sure you want to delete key \"" + LocKeyValue + "\" from all files?\r\nAt least one instance of the key was found in the solution.";
					}
					else
					{
						ConfirmationMessage = "Are you sure you want to delete key \"" + LocKeyValue + "\" from all files?\r\nKey was not found in the solution.";
					}
				}
				else
				{
					ConfirmationMessage = "Are you sure you want to delete key \"" + LocKeyValue + "\" from all files?";
				}
				// The pop-up opens only once a message is built; if the check throws, the error is
				// shown instead.
				DeleteConfirmationPopUp = true;
			}
			catch (LocalisationEditorException e)
			{
				m_messageBoxVM.ShowErrorMessage(e);
			}
		}
	}
}
