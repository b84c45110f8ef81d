/*
 * Plain data passed to and from the dialog. DialogData configures the text, optional input
 * strings, a decline button and whether rows can be selected. DialogResult reports accept or
 * decline and the chosen strings. SelectableString is one list row whose Selected flag raises
 * change notifications for binding.
 */
namespace LocalisationEditor.LocalisationEditorDialog
{
    public class SelectableString : NotificationObject
    {
        private bool m_selected;

       

        public bool Selected
        {
            get { return m_selected; }
            set { SetAndRaise(ref m_selected, value); }
        }
        public string Text { get; set; }
    }

    public class DialogResult
    {
        public bool Accepted { get; set; }
        public bool Declined { get; set; }
        public string [] SelectedStrings { get; set; }
    }

    public class DialogData
    {
        public string DialogText { get; set; }
        public string[] InputStrings { get; set; }
        public bool IsDeclinable { get; set; }
        public bool SelectableStrings { get; set; }
        public DialogData()
        {
        }
    }
}
