/*
 * Extends the base key-deletion view model so that, when the shared settings ask for it, deleting
 * keys first searches the open solution's code for the selected key and adds the result to the
 * confirmation text. The same search is also available on its own and reports its result in a help
 * message. Errors from the search are shown to the user rather than thrown.
 */
using LocalisationEditor;
using System.Collections.ObjectModel;

namespace LocEditExten
{
    class KeyDeletionViewModel : LocalisationEditor.KeyDeletionViewModel
    {
        private const string ConfirmDeleteKeyText = "Are you sure you want to delete keys?";

        private LocalisationEditorSettings m_settings;

        public VsServiceHandler HostServiceHandler
        {
            get;set;
        }

        public KeyDeletionViewModel(LocalisationEditorSettings settings, ObservableCollection<object> dataHolders, int tabIndex, object parentVM = null) : base(settings, dataHolders, tabIndex, parentVM)
        {
            m_settings = settings;
        }

        /// <summary>
        /// Reports through a help message whether the solution search finds LocKey in code; a
        /// search error is shown as an error message and nothing is rethrown.
        /// </summary>
        public void CheckIfKeyIsInSolution()
        {
            try
            {
                if (VsServiceHandler.Instance.CheckIfKeyIsInSolution(LocKey))
                {
                    m_messageBoxVM.ShowHelpMessage("At least one instance of keyword was found in code!");
                }
                else
                {
                    m_messageBoxVM.ShowHelpMessage("Key was not found in the solution.");
                }
            }
            catch (LocalisationEditorException exception)
            {
                m_messageBoxVM.ShowErrorMessage(exception);
            }
        }

        #region Actions

        protected override void DeleteTranslations()
        {

            try
            {
                // With DeleteSolutionCheck on, the solution is searched before confirming, so the
                // prompt tells the user whether code still uses the key; with it off, no search
                // runs and the plain prompt is used.
                if (m_settings.DeleteSolutionCheck)
                {
                    if (VsServiceHandler.Instance.CheckIfKeyIsInSolution(LocKey))
                    {
                        ConfirmDeletion("Are you sure you want to delete keys?\r\nAt least one instance of keyword was found in code!");
                    }
                    else
                    {
                        ConfirmDeletion("Are you sure you want to delete keys?\r\nKey was not found in the solution.");
                    }
                }
                else
                {
                    ConfirmDeletion(ConfirmDeleteKeyText);
                }
            }
            catch (LocalisationEditorException exception)
            {
                m_messageBoxVM.ShowErrorMessage(exception);
                Translations.Clear();
                if (exception.Exit)
                {
                    Logger.LogCrash("Application crashing error", exception);
                    System.Windows.Application.Current.Shutdown();
                }
                else
                {
                    Logger.LogError("Application ran into an exception", exception);
                }
            }
        }

        #endregion
    }
}
