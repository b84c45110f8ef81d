/*
 * Holds one localisation key, its translations in an ObservableCollection that starts empty, and
 * two flags that callers set.
 */
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    public class DataHolderSubViewModel
    {
        public string LocalisationKey { get; set; }

        public ObservableCollection<TranslationObject> Translations { get; set; } = new ObservableCollection<TranslationObject>();

        public bool IsValueFromTab { get; set; }

        public bool IsKeyEdited { get; set; }
    }
}
