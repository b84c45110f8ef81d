/*
 * Holds the status bar's text and colours for binding, and raises change notifications through
 * SetAndRaise. Error and help messages use fixed colour pairs and are ignored while a priority
 * message is showing. Nothing in this class sets IsPriorityMessageShowing back to false.
 */
using System.Windows.Media;

namespace LocalisationEditor
{
    public class MessageBoxViewModel : NotificationObject
    {
        private string m_StatusBarMessage = "";
        private Brush m_StatusMessageTextColor;
        private Brush m_StatusMessageBackground;

        public Brush StatusMessageTextColor
        {
            get
            {
                return m_StatusMessageTextColor;
            }
            set
            {
                SetAndRaise(ref m_StatusMessageTextColor, value);
            }
        }

        public string StatusBarMessage
        {
            get
            {
                return m_StatusBarMessage;
            }
            set
            {
                SetAndRaise(ref m_StatusBarMessage, value);
            }
        }

        public Brush StatusMessageBackground
        {
            get
            {
                return m_StatusMessageBackground;
            }
            set
            {
                SetAndRaise(ref m_StatusMessageBackground, value);
            }
        }

        /// <summary>
        /// Set only by ShowPriorityMessage here. It has to be cleared from outside before error or
        /// help messages can show again.
        /// </summary>
        public bool IsPriorityMessageShowing { get; set; }

        public MessageBoxViewModel()
        {

        }

        /// <summary>
        /// Always shows, replacing whatever is displayed, including an earlier priority message.
        /// </summary>
        public void ShowPriorityMessage(string message)
        {
            IsPriorityMessageShowing = true;
            StatusBarMessage = message;
            StatusMessageBackground = Brushes.DarkRed;
            StatusMessageTextColor = Brushes.White;
        }

        /// <summary>
        /// Puts "Error: " before the exception's Message; the string overload below does the same
        /// with plain text.
        /// </summary>
        public void ShowErrorMessage(LocalisationEditorException error)
        {
            if (!IsPriorityMessageShowing)
            {
                StatusBarMessage = "Error: " + error.Message;
                StatusMessageBackground = Brushes.DarkRed;
                StatusMessageTextColor = Brushes.White;
            }
        }
        public void ShowErrorMessage(string message)
        {
            if (!IsPriorityMessageShowing)
            {
                StatusBarMessage = "Error: " + message;
                StatusMessageBackground = Brushes.DarkRed;
                StatusMessageTextColor = Brushes.White;
            }
        }

        public void ShowHelpMessage(string message)
        {
            if (!IsPriorityMessageShowing)
            {
                StatusBarMessage = message;
                StatusMessageBackground = Brushes.Aqua;
                StatusMessageTextColor = Brushes.Black;
            }
        }
    }
}
