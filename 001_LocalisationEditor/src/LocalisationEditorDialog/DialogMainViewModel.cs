/*
 * Backs the dialog window. The constructor reads a DialogData, sets the message text, fills a list
 * of selectable strings, and shows the list, the selection column and the decline button only when
 * asked for. Accept and decline store a DialogResult in Result and raise CloseDialogEvent, which
 * the window handles by closing itself and then reading Result. Select all and deselect all flip
 * every row's Selected flag. Select highlighted only raises an event, so the window, which knows
 * the grid's selected cells, can mark them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;

namespace LocalisationEditor.LocalisationEditorDialog
{
    internal class DialogMainViewModel : NotificationObject, IDialogViewModel
    {
        public delegate void CloseDialogEventHandler(object sender, DialogEventArgs args);
        public delegate void SelectHighlightedEventHandler(object sender, DialogEventArgs args);

        #region Properties

        public IDelegateCommand AcceptCommand { get; set; }
        public IDelegateCommand DeclineCommand { get; set; }
        public IDelegateCommand SelectAllCommand { get; set; }
        public IDelegateCommand DeselectAllCommand { get; set; }
        public IDelegateCommand SelectHighlightedCommand { get; set; }
        public string AcceptButtonText { get; set; } = "Accept";
        public string TextBoxText
        {
            get
            {
                return m_textBoxText;
            }
            set
            {
                SetAndRaise(ref m_textBoxText, value);
            }
        }

        /// <summary>
        /// These plain auto-properties raise no change notification, so they take effect only
        /// because the constructor sets them before the window assigns this object as its
        /// DataContext.
        /// </summary>
        public Visibility SelectableStrings { get; set; } = Visibility.Hidden;
        public Visibility DataGridVisibility { get; set; } = Visibility.Hidden;
        public Visibility DeclineButtonVisibility { get; set; } = Visibility.Hidden;
       
        public string DeclineButtonText { get; set; } = "Cancel";

        /// <summary>
        /// The window subscribes to both events right after constructing this object.
        /// </summary>
        public event SelectHighlightedEventHandler SelectHighlightedEvent;
        public event CloseDialogEventHandler CloseDialogEvent;

       
        private string m_textBoxText = "";
        public ObservableCollection<SelectableString> SelectedStringCollection { get; set; } = new ObservableCollection<SelectableString>();
        public ObservableCollection<SelectableString> StringCollection { get; set; } = new ObservableCollection<SelectableString>();
        public DialogResult Result { get; set; } = new DialogResult();
        #endregion

        public DialogMainViewModel(DialogData dialogType)
        {
            AcceptCommand = DelegateCommand.Create(AcceptAction);
            DeclineCommand = DelegateCommand.Create(DeclineAction);
            SelectAllCommand = DelegateCommand.Create(SelectAllAction);
            DeselectAllCommand = DelegateCommand.Create(DeselectAllAction);
            SelectHighlightedCommand = DelegateCommand.Create(SelectHighlightedAction);
            

            Logger.Log("DialogMainViewModel:  New Dialog window created");

            // A null DialogText leaves the box empty, because the field starts as an empty string.
            if (dialogType.DialogText != null)
            {
                
                TextBoxText = dialogType.DialogText;
            }
            // A null or empty InputStrings array leaves the grid hidden, and then the
            // SelectableStrings flag has no effect either.
            if (dialogType.InputStrings != null && dialogType.InputStrings.Length != 0)
            {
                DataGridVisibility = Visibility.Visible;
                SetStrings(dialogType.InputStrings);
                if (dialogType.SelectableStrings)
                {
                    SelectableStrings = Visibility.Visible;
                }
                
            }
            if(dialogType.IsDeclinable)
            {
                DeclineButtonVisibility = Visibility.Visible;
            }
        }

        private void SelectHighlightedAction()
        {
            SelectHighlightedEvent(this, null);
        }
        /// <summary>
        /// Each assignment goes through SetAndRaise, so every row's bound checkbox updates at once.
        /// </summary>
        private void SelectAllAction()
        {
            foreach(var item in StringCollection)
            {
                item.Selected = true;
            }
        }

        private void DeselectAllAction()
        {
            foreach (var item in StringCollection)
            {
                item.Selected = false;
            }
        }

        private string[] GetSelected()
        {
            return null;
        }

        private void SetStrings(string[] inputStrings)
        {
            foreach (var item in inputStrings)
            {
                StringCollection.Add(new SelectableString { Text = item , Selected = false });
            }
        }

        private void DeclineAction()
        {
            // Declining always gives null SelectedStrings, even if rows were ticked.
            Result = new DialogResult { Declined = true , SelectedStrings = null };

            CloseDialogEvent(this, null);
        }

        private void AcceptAction()
        {
            // Result must be assigned before the event is raised, because the window's Closing
            // handler reads it while Close runs.
            Result = new DialogResult { Accepted = true , SelectedStrings = GetSelectedStrings() };

            CloseDialogEvent(this, null);
            
        }

        /// <summary>
        /// Collects the Text of ticked rows in list order, for example rows A (ticked), B and C
        /// (ticked) give [A, C]. It returns null rather than an empty array when nothing is ticked.
        /// </summary>
        private string[] GetSelectedStrings()
        {
            List<string> returnList = new List<string>();
            foreach (SelectableString item in StringCollection)
            {
                if (item.Selected)
                {
                    returnList.Add(item.Text);
                }
            }

            if (returnList.Count > 0)
            {
                return returnList.ToArray();
            }

            else
                return null;
        }
    }
}
