using System.Windows;
using System.Windows.Controls;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for MessageBoxUC.xaml
    /// </summary>
    public partial class MessageBoxUC : UserControl
    {
        public MessageBoxUC()
        {
            // Loads the layout from MessageBoxUC.xaml, so named elements are usable only after
            // this call.
            InitializeComponent();
        }
    }
}
