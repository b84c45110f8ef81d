/*
 * Pairs a Visual Studio text span with a translation, which starts as a new TranslationObject.
 */
using LocalisationEditor;
using Microsoft.VisualStudio.TextManager.Interop;

namespace LocEditExten
{
    public class TranslationItem
    {
        public TextSpan Span { get; set; }
        public TranslationObject Translation { get; set; } = new TranslationObject();
    }
}
