using System.Collections.Generic;

namespace LocalisationEditor
{
    /// <summary>
    /// Stores the data used for saving all files when using the multithreading feature
    /// </summary>
    public class AsyncTaskData
    {
        public List<TranslationObject> TranslationObjects { get; set; }
        public LocalisationEditorFileInfo File { get; set; }

        public AsyncTaskData(List<TranslationObject> translations, LocalisationEditorFileInfo file)
        {
            TranslationObjects = new List<TranslationObject>(translations);
            File = new LocalisationEditorFileInfo(file);
        }
    }
}
