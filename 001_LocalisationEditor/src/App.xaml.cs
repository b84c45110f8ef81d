/*
 * Starts the WPF application on an STA thread by creating App, loading its XAML resources, then
 * running the message loop.
 */
using System.Windows;

namespace LocalisationEditor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }

    public class Startup
    {
        [System.STAThreadAttribute()]
        public static void Main()
        {
            var application = new App();
            application.InitializeComponent();
            application.Run();
        }
    }
}
