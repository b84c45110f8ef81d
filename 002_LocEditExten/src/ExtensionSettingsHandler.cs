using LocalisationEditor;

namespace LocEditExten
{
    /// <summary>
    /// Class that makes sure Extension settings contains known values.
    /// </summary>
    internal class ExtensionSettingsHandler : SettingsHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionSettingsHandler"/> class.
        /// </summary>
        /// <param name="settings">Extension settings.</param>
        public ExtensionSettingsHandler(LocalisationEditorSettings settings) : base(settings)
        {
        }
    }
}
