/*
 * Supplies WPF resource keys that let the extension's controls take their colours and brushes from
 * the active Visual Studio theme instead of fixed values. Two category guids split the entries:
 * button, check box, combo box, focus visual, inner tab and text box entries use Category, while
 * body, chevron, section header, heading, hyperlink and numbered list entries use
 * CategoryACDCOverview. Each public property builds its ThemeResourceKey from a category, an entry
 * name and a key type on first read, stores it in its private static field, and returns that
 * stored instance on later reads. Every Color property has a Brush partner with the same category
 * and entry name that differs only in key type. No setup call is needed, because the guid fields
 * are set by static initialisation before any getter can read them.
 */
using System;

using Microsoft.VisualStudio.Shell;

namespace LocEditExten
{
    /// <summary>
    /// Static holder with no instance state: it has two guid constants and one lazily cached key
    /// per public property, so XAML can reach a key through a static reference such as
    /// Colors.ButtonBrushKey and code can read it directly.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Theme category id used by every getter from ButtonColorKey through
        /// TextBoxTextFocusedBrushKey, 186 keys in all. The theme data must define those entries
        /// under this same guid for the keys to resolve. Getters read this field each time they
        /// build a key, so changing it moves all of those keys to another category at once.
        /// </summary>
        public static readonly Guid Category = new Guid("c01072a1-a915-4abf-89b7-e2f9e8ec4c7f") ;

        /// <summary>
        /// Category id read only by the 32 getters from BodyColorKey to the end of the class. An
        /// entry name under this guid and the same name under Category would be separate theme
        /// entries, but none of the shown entry names appears under both guids.
        /// </summary>
        public static readonly Guid CategoryACDCOverview = new Guid("c8887ac6-3c60-4209-9d69-8f4c12a60044");

        /// <summary>
        /// Backing field for ButtonColorKey. Like every private key field down to
        /// _NumberedListItemHoverBorderTextBrushKey, it starts as null, and null tells the matching
        /// getter that the key has not been built yet. Only that getter assigns it.
        /// </summary>
        private static ThemeResourceKey _ButtonColorKey;
        /// <summary>
        /// Fields are declared in the same order as the properties below: one Color field, then one
        /// Brush field per theme entry, so a missing partner is easy to spot when adding a new
        /// entry.
        /// </summary>
        private static ThemeResourceKey _ButtonBrushKey;
        /// <summary>
        /// The "Text" fields of the plain Button entries hold keys on the same "Button" entry as
        /// the two fields above, read through the foreground key types rather than through a
        /// separate entry name.
        /// </summary>
        private static ThemeResourceKey _ButtonTextColorKey;
        private static ThemeResourceKey _ButtonTextBrushKey;
        /// <summary>
        /// ButtonBorder fields come only as Color and Brush pairs on the background key types; no
        /// text field exists for any border entry.
        /// </summary>
        private static ThemeResourceKey _ButtonBorderColorKey;
        private static ThemeResourceKey _ButtonBorderBrushKey;
        /// <summary>
        /// The five border state fields (Default, Disabled, Focused, Hover, Pressed) each back a
        /// distinct entry name such as "ButtonBorderDefault", not a variant of "ButtonBorder".
        /// </summary>
        private static ThemeResourceKey _ButtonBorderDefaultColorKey;
        private static ThemeResourceKey _ButtonBorderDefaultBrushKey;
        private static ThemeResourceKey _ButtonBorderDisabledColorKey;
        private static ThemeResourceKey _ButtonBorderDisabledBrushKey;
        private static ThemeResourceKey _ButtonBorderFocusedColorKey;
        private static ThemeResourceKey _ButtonBorderFocusedBrushKey;
        private static ThemeResourceKey _ButtonBorderHoverColorKey;
        private static ThemeResourceKey _ButtonBorderHoverBrushKey;
        private static ThemeResourceKey _ButtonBorderPressedColorKey;
        private static ThemeResourceKey _ButtonBorderPressedBrushKey;
        /// <summary>
        /// From here to _ButtonPressedTextBrushKey, each button state entry has four fields:
        /// background colour and brush, then foreground colour and brush reached through the
        /// Text-named properties.
        /// </summary>
        private static ThemeResourceKey _ButtonDefaultColorKey;
        private static ThemeResourceKey _ButtonDefaultBrushKey;
        private static ThemeResourceKey _ButtonDefaultTextColorKey;
        private static ThemeResourceKey _ButtonDefaultTextBrushKey;
        private static ThemeResourceKey _ButtonDisabledColorKey;
        private static ThemeResourceKey _ButtonDisabledBrushKey;
        private static ThemeResourceKey _ButtonDisabledTextColorKey;
        private static ThemeResourceKey _ButtonDisabledTextBrushKey;
        private static ThemeResourceKey _ButtonFocusedColorKey;
        private static ThemeResourceKey _ButtonFocusedBrushKey;
        private static ThemeResourceKey _ButtonFocusedTextColorKey;
        private static ThemeResourceKey _ButtonFocusedTextBrushKey;
        private static ThemeResourceKey _ButtonHoverColorKey;
        private static ThemeResourceKey _ButtonHoverBrushKey;
        private static ThemeResourceKey _ButtonHoverTextColorKey;
        private static ThemeResourceKey _ButtonHoverTextBrushKey;
        private static ThemeResourceKey _ButtonPressedColorKey;
        private static ThemeResourceKey _ButtonPressedBrushKey;
        private static ThemeResourceKey _ButtonPressedTextColorKey;
        private static ThemeResourceKey _ButtonPressedTextBrushKey;
        /// <summary>
        /// Check box fields cover four parts (Background, Border, Glyph, Text), each in five states
        /// (plain, Disabled, Focused, Hover, Pressed). That makes 20 entries and 40 fields, all
        /// read through background key types.
        /// </summary>
        private static ThemeResourceKey _CheckBoxBackgroundColorKey;
        private static ThemeResourceKey _CheckBoxBackgroundBrushKey;
        private static ThemeResourceKey _CheckBoxBackgroundDisabledColorKey;
        private static ThemeResourceKey _CheckBoxBackgroundDisabledBrushKey;
        private static ThemeResourceKey _CheckBoxBackgroundFocusedColorKey;
        private static ThemeResourceKey _CheckBoxBackgroundFocusedBrushKey;
        private static ThemeResourceKey _CheckBoxBackgroundHoverColorKey;
        private static ThemeResourceKey _CheckBoxBackgroundHoverBrushKey;
        private static ThemeResourceKey _CheckBoxBackgroundPressedColorKey;
        private static ThemeResourceKey _CheckBoxBackgroundPressedBrushKey;
        private static ThemeResourceKey _CheckBoxBorderColorKey;
        private static ThemeResourceKey _CheckBoxBorderBrushKey;
        private static ThemeResourceKey _CheckBoxBorderDisabledColorKey;
        private static ThemeResourceKey _CheckBoxBorderDisabledBrushKey;
        private static ThemeResourceKey _CheckBoxBorderFocusedColorKey;
        private static ThemeResourceKey _CheckBoxBorderFocusedBrushKey;
        private static ThemeResourceKey _CheckBoxBorderHoverColorKey;
        private static ThemeResourceKey _CheckBoxBorderHoverBrushKey;
        private static ThemeResourceKey _CheckBoxBorderPressedColorKey;
        private static ThemeResourceKey _CheckBoxBorderPressedBrushKey;
        private static ThemeResourceKey _CheckBoxGlyphColorKey;
        private static ThemeResourceKey _CheckBoxGlyphBrushKey;
        private static ThemeResourceKey _CheckBoxGlyphDisabledColorKey;
        private static ThemeResourceKey _CheckBoxGlyphDisabledBrushKey;
        private static ThemeResourceKey _CheckBoxGlyphFocusedColorKey;
        private static ThemeResourceKey _CheckBoxGlyphFocusedBrushKey;
        private static ThemeResourceKey _CheckBoxGlyphHoverColorKey;
        private static ThemeResourceKey _CheckBoxGlyphHoverBrushKey;
        private static ThemeResourceKey _CheckBoxGlyphPressedColorKey;
        private static ThemeResourceKey _CheckBoxGlyphPressedBrushKey;
        /// <summary>
        /// Check box text fields back keys on their own "CheckBoxText…" entries, unlike the button
        /// text fields that reuse the button entry with foreground types.
        /// </summary>
        private static ThemeResourceKey _CheckBoxTextColorKey;
        private static ThemeResourceKey _CheckBoxTextBrushKey;
        private static ThemeResourceKey _CheckBoxTextDisabledColorKey;
        private static ThemeResourceKey _CheckBoxTextDisabledBrushKey;
        private static ThemeResourceKey _CheckBoxTextFocusedColorKey;
        private static ThemeResourceKey _CheckBoxTextFocusedBrushKey;
        private static ThemeResourceKey _CheckBoxTextHoverColorKey;
        private static ThemeResourceKey _CheckBoxTextHoverBrushKey;
        private static ThemeResourceKey _CheckBoxTextPressedColorKey;
        private static ThemeResourceKey _CheckBoxTextPressedBrushKey;
        /// <summary>
        /// Combo box fields start here and run to _ComboBoxTextPressedBrushKey: 39 entries and 78
        /// fields, every one on background key types, including the glyph, list, selection,
        /// separator and text entries.
        /// </summary>
        private static ThemeResourceKey _ComboBoxBackgroundColorKey;
        private static ThemeResourceKey _ComboBoxBackgroundBrushKey;
        private static ThemeResourceKey _ComboBoxBackgroundDisabledColorKey;
        private static ThemeResourceKey _ComboBoxBackgroundDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxBackgroundFocusedColorKey;
        private static ThemeResourceKey _ComboBoxBackgroundFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxBackgroundHoverColorKey;
        private static ThemeResourceKey _ComboBoxBackgroundHoverBrushKey;
        private static ThemeResourceKey _ComboBoxBackgroundPressedColorKey;
        private static ThemeResourceKey _ComboBoxBackgroundPressedBrushKey;
        private static ThemeResourceKey _ComboBoxBorderColorKey;
        private static ThemeResourceKey _ComboBoxBorderBrushKey;
        private static ThemeResourceKey _ComboBoxBorderDisabledColorKey;
        private static ThemeResourceKey _ComboBoxBorderDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxBorderFocusedColorKey;
        private static ThemeResourceKey _ComboBoxBorderFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxBorderHoverColorKey;
        private static ThemeResourceKey _ComboBoxBorderHoverBrushKey;
        private static ThemeResourceKey _ComboBoxBorderPressedColorKey;
        private static ThemeResourceKey _ComboBoxBorderPressedBrushKey;
        /// <summary>
        /// The glyph has two families: "ComboBoxGlyph…" for the glyph itself and
        /// "ComboBoxGlyphBackground…" for the area behind it, each with its own set of states.
        /// </summary>
        private static ThemeResourceKey _ComboBoxGlyphColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundDisabledColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundFocusedColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundHoverColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundHoverBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundPressedColorKey;
        private static ThemeResourceKey _ComboBoxGlyphBackgroundPressedBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphDisabledColorKey;
        private static ThemeResourceKey _ComboBoxGlyphDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphFocusedColorKey;
        private static ThemeResourceKey _ComboBoxGlyphFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphHoverColorKey;
        private static ThemeResourceKey _ComboBoxGlyphHoverBrushKey;
        private static ThemeResourceKey _ComboBoxGlyphPressedColorKey;
        private static ThemeResourceKey _ComboBoxGlyphPressedBrushKey;
        /// <summary>
        /// List entries (background, shadow, border, item hover and item text) exist only in the
        /// states shown; none has Disabled, Focused or Pressed forms.
        /// </summary>
        private static ThemeResourceKey _ComboBoxListBackgroundColorKey;
        private static ThemeResourceKey _ComboBoxListBackgroundBrushKey;
        private static ThemeResourceKey _ComboBoxListBackgroundShadowColorKey;
        private static ThemeResourceKey _ComboBoxListBackgroundShadowBrushKey;
        private static ThemeResourceKey _ComboBoxListBorderColorKey;
        private static ThemeResourceKey _ComboBoxListBorderBrushKey;
        private static ThemeResourceKey _ComboBoxListItemBackgroundHoverColorKey;
        private static ThemeResourceKey _ComboBoxListItemBackgroundHoverBrushKey;
        private static ThemeResourceKey _ComboBoxListItemBorderHoverColorKey;
        private static ThemeResourceKey _ComboBoxListItemBorderHoverBrushKey;
        private static ThemeResourceKey _ComboBoxListItemTextColorKey;
        private static ThemeResourceKey _ComboBoxListItemTextBrushKey;
        private static ThemeResourceKey _ComboBoxListItemTextHoverColorKey;
        private static ThemeResourceKey _ComboBoxListItemTextHoverBrushKey;
        private static ThemeResourceKey _ComboBoxSelectionColorKey;
        private static ThemeResourceKey _ComboBoxSelectionBrushKey;
        private static ThemeResourceKey _ComboBoxSeparatorColorKey;
        private static ThemeResourceKey _ComboBoxSeparatorBrushKey;
        private static ThemeResourceKey _ComboBoxSeparatorDisabledColorKey;
        private static ThemeResourceKey _ComboBoxSeparatorDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxSeparatorFocusedColorKey;
        private static ThemeResourceKey _ComboBoxSeparatorFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxSeparatorHoverColorKey;
        private static ThemeResourceKey _ComboBoxSeparatorHoverBrushKey;
        private static ThemeResourceKey _ComboBoxSeparatorPressedColorKey;
        private static ThemeResourceKey _ComboBoxSeparatorPressedBrushKey;
        private static ThemeResourceKey _ComboBoxTextColorKey;
        private static ThemeResourceKey _ComboBoxTextBrushKey;
        private static ThemeResourceKey _ComboBoxTextDisabledColorKey;
        private static ThemeResourceKey _ComboBoxTextDisabledBrushKey;
        private static ThemeResourceKey _ComboBoxTextFocusedColorKey;
        private static ThemeResourceKey _ComboBoxTextFocusedBrushKey;
        private static ThemeResourceKey _ComboBoxTextHoverColorKey;
        private static ThemeResourceKey _ComboBoxTextHoverBrushKey;
        /// <summary>
        /// TextInputSelection sits between the Hover and Pressed text fields but is a separate
        /// entry, not a state of "ComboBoxText".
        /// </summary>
        private static ThemeResourceKey _ComboBoxTextInputSelectionColorKey;
        private static ThemeResourceKey _ComboBoxTextInputSelectionBrushKey;
        private static ThemeResourceKey _ComboBoxTextPressedColorKey;
        private static ThemeResourceKey _ComboBoxTextPressedBrushKey;
        /// <summary>
        /// FocusVisual follows the button pattern: one entry, "FocusVisual", backs four fields, two
        /// of them read through foreground key types.
        /// </summary>
        private static ThemeResourceKey _FocusVisualColorKey;
        private static ThemeResourceKey _FocusVisualBrushKey;
        private static ThemeResourceKey _FocusVisualTextColorKey;
        private static ThemeResourceKey _FocusVisualTextBrushKey;
        /// <summary>
        /// Inner tab fields cover Active and Inactive tabs; only Inactive has Hover entries, so no
        /// field exists for an active tab under hover.
        /// </summary>
        private static ThemeResourceKey _InnerTabActiveBackgroundColorKey;
        private static ThemeResourceKey _InnerTabActiveBackgroundBrushKey;
        private static ThemeResourceKey _InnerTabActiveBorderColorKey;
        private static ThemeResourceKey _InnerTabActiveBorderBrushKey;
        private static ThemeResourceKey _InnerTabActiveTextColorKey;
        private static ThemeResourceKey _InnerTabActiveTextBrushKey;
        private static ThemeResourceKey _InnerTabInactiveBackgroundColorKey;
        private static ThemeResourceKey _InnerTabInactiveBackgroundBrushKey;
        private static ThemeResourceKey _InnerTabInactiveBorderColorKey;
        private static ThemeResourceKey _InnerTabInactiveBorderBrushKey;
        private static ThemeResourceKey _InnerTabInactiveHoverBackgroundColorKey;
        private static ThemeResourceKey _InnerTabInactiveHoverBackgroundBrushKey;
        private static ThemeResourceKey _InnerTabInactiveHoverBorderColorKey;
        private static ThemeResourceKey _InnerTabInactiveHoverBorderBrushKey;
        private static ThemeResourceKey _InnerTabInactiveHoverTextColorKey;
        private static ThemeResourceKey _InnerTabInactiveHoverTextBrushKey;
        private static ThemeResourceKey _InnerTabInactiveTextColorKey;
        private static ThemeResourceKey _InnerTabInactiveTextBrushKey;
        /// <summary>
        /// Text box fields have just three states per part (plain, Disabled, Focused); there are no
        /// Hover or Pressed text box entries.
        /// </summary>
        private static ThemeResourceKey _TextBoxBackgroundColorKey;
        private static ThemeResourceKey _TextBoxBackgroundBrushKey;
        private static ThemeResourceKey _TextBoxBackgroundDisabledColorKey;
        private static ThemeResourceKey _TextBoxBackgroundDisabledBrushKey;
        private static ThemeResourceKey _TextBoxBackgroundFocusedColorKey;
        private static ThemeResourceKey _TextBoxBackgroundFocusedBrushKey;
        private static ThemeResourceKey _TextBoxBorderColorKey;
        private static ThemeResourceKey _TextBoxBorderBrushKey;
        private static ThemeResourceKey _TextBoxBorderDisabledColorKey;
        private static ThemeResourceKey _TextBoxBorderDisabledBrushKey;
        private static ThemeResourceKey _TextBoxBorderFocusedColorKey;
        private static ThemeResourceKey _TextBoxBorderFocusedBrushKey;
        private static ThemeResourceKey _TextBoxTextColorKey;
        private static ThemeResourceKey _TextBoxTextBrushKey;
        private static ThemeResourceKey _TextBoxTextDisabledColorKey;
        private static ThemeResourceKey _TextBoxTextDisabledBrushKey;
        private static ThemeResourceKey _TextBoxTextFocusedColorKey;
        private static ThemeResourceKey _TextBoxTextFocusedBrushKey;
        /// <summary>
        /// First field whose key uses CategoryACDCOverview; every field from here to the end
        /// belongs to that category.
        /// </summary>
        private static ThemeResourceKey _BodyColorKey;
        private static ThemeResourceKey _BodyBrushKey;
        private static ThemeResourceKey _BodyTextColorKey;
        private static ThemeResourceKey _BodyTextBrushKey;
        /// <summary>
        /// Chevron, ContentSectionHeader, ContentSectionHeaderBorder, H1 and the Hyperlink fields
        /// back foreground keys only, even where the field name does not say Text.
        /// </summary>
        private static ThemeResourceKey _ChevronTextColorKey;
        private static ThemeResourceKey _ChevronTextBrushKey;
        private static ThemeResourceKey _ContentSectionHeaderTextColorKey;
        private static ThemeResourceKey _ContentSectionHeaderTextBrushKey;
        private static ThemeResourceKey _ContentSectionHeaderBorderTextColorKey;
        private static ThemeResourceKey _ContentSectionHeaderBorderTextBrushKey;
        private static ThemeResourceKey _H1TextColorKey;
        private static ThemeResourceKey _H1TextBrushKey;
        private static ThemeResourceKey _HyperlinkTextColorKey;
        private static ThemeResourceKey _HyperlinkTextBrushKey;
        private static ThemeResourceKey _HyperlinkActiveTextColorKey;
        private static ThemeResourceKey _HyperlinkActiveTextBrushKey;
        private static ThemeResourceKey _HyperlinkHoverTextColorKey;
        private static ThemeResourceKey _HyperlinkHoverTextBrushKey;
        /// <summary>
        /// Numbered list item fields mix both kinds: the plain and Active entries have background
        /// and foreground keys, while ActiveBorder and Hover have only background keys.
        /// </summary>
        private static ThemeResourceKey _NumberedListItemColorKey;
        private static ThemeResourceKey _NumberedListItemBrushKey;
        private static ThemeResourceKey _NumberedListItemTextColorKey;
        private static ThemeResourceKey _NumberedListItemTextBrushKey;
        private static ThemeResourceKey _NumberedListItemActiveColorKey;
        private static ThemeResourceKey _NumberedListItemActiveBrushKey;
        private static ThemeResourceKey _NumberedListItemActiveTextColorKey;
        private static ThemeResourceKey _NumberedListItemActiveTextBrushKey;
        private static ThemeResourceKey _NumberedListItemActiveBorderColorKey;
        private static ThemeResourceKey _NumberedListItemActiveBorderBrushKey;
        private static ThemeResourceKey _NumberedListItemHoverColorKey;
        private static ThemeResourceKey _NumberedListItemHoverBrushKey;
        private static ThemeResourceKey _NumberedListItemHoverBorderTextColorKey;
        private static ThemeResourceKey _NumberedListItemHoverBorderTextBrushKey;


        /// <summary>
        /// Background colour of entry "Button" in Category. The same entry also backs
        /// ButtonBrushKey and, through foreground key types, ButtonTextColorKey and
        /// ButtonTextBrushKey, so one theme entry supplies both fill and caption of a plain button.
        /// </summary>
        public static ThemeResourceKey ButtonColorKey
        {
            get
            {
                // The null test is the whole caching rule. The first read finds the default null,
                // builds the key and stores it, and every later read skips straight to the return.
                // For example, two reads on one thread produce one ThemeResourceKey instance.
                if (_ButtonColorKey == null)
                {
                    // Arguments are category, entry name, key type. The name string must match the
                    // theme entry as spelled, so renaming the property changes nothing at lookup
                    // time, but editing the string changes which theme value is fetched.
                    _ButtonColorKey = new ThemeResourceKey(Category, "Button", ThemeResourceKeyType.BackgroundColor);
                }
                // Returns the cached field, which the branch above has set to a non-null key by
                // this point.
                return _ButtonColorKey;
            }
        }

        /// <summary>
        /// Brush counterpart of ButtonColorKey: same category and "Button" entry, with
        /// BackgroundBrush, so it fits properties typed as Brush such as Background, while the
        /// Color key fits properties typed as Color.
        /// </summary>
        public static ThemeResourceKey ButtonBrushKey
        {
            get
            {
                if (_ButtonBrushKey == null)
                {
                    // Only the last argument differs from the ButtonColorKey getter; keep the
                    // entry name identical here or the pair stops describing the same theme entry.
                    _ButtonBrushKey = new ThemeResourceKey(Category, "Button", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBrushKey;
            }
        }

        /// <summary>
        /// Reads the "Button" entry with ForegroundColor, so the caption colour is the foreground
        /// slot of the entry whose background slot ButtonColorKey reads. The property name carries
        /// "Text" but the entry name does not.
        /// </summary>
        public static ThemeResourceKey ButtonTextColorKey
        {
            get
            {
                if (_ButtonTextColorKey == null)
                {
                    // Same entry name as the two getters above; the ForegroundColor type is what
                    // turns it into a text colour, so changing this to BackgroundColor would make
                    // it identical in meaning to ButtonColorKey.
                    _ButtonTextColorKey = new ThemeResourceKey(Category, "Button", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "Button", related to ButtonTextColorKey as ButtonBrushKey is to
        /// ButtonColorKey. Suited to Foreground properties, which take a Brush.
        /// </summary>
        public static ThemeResourceKey ButtonTextBrushKey
        {
            get
            {
                if (_ButtonTextBrushKey == null)
                {
                    _ButtonTextBrushKey = new ThemeResourceKey(Category, "Button", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonTextBrushKey;
            }
        }

        /// <summary>
        /// Border colour comes from its own entry "ButtonBorder" on the background key types; this
        /// class has no foreground key for any border entry.
        /// </summary>
        public static ThemeResourceKey ButtonBorderColorKey
        {
            get
            {
                if (_ButtonBorderColorKey == null)
                {
                    _ButtonBorderColorKey = new ThemeResourceKey(Category, "ButtonBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderColorKey;
            }
        }

        /// <summary>
        /// Brush form of the "ButtonBorder" background, for BorderBrush-style properties that need
        /// a Brush rather than a Color.
        /// </summary>
        public static ThemeResourceKey ButtonBorderBrushKey
        {
            get
            {
                if (_ButtonBorderBrushKey == null)
                {
                    _ButtonBorderBrushKey = new ThemeResourceKey(Category, "ButtonBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonBorderDefault", background colour. The state is spelled into the entry
        /// name, so each border state is a separate theme entry, and each must exist in the theme
        /// on its own.
        /// </summary>
        public static ThemeResourceKey ButtonBorderDefaultColorKey
        {
            get
            {
                if (_ButtonBorderDefaultColorKey == null)
                {
                    _ButtonBorderDefaultColorKey = new ThemeResourceKey(Category, "ButtonBorderDefault", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderDefaultColorKey;
            }
        }

        /// <summary>
        /// Brush key for "ButtonBorderDefault"; it shares name and category with
        /// ButtonBorderDefaultColorKey and differs only in key type.
        /// </summary>
        public static ThemeResourceKey ButtonBorderDefaultBrushKey
        {
            get
            {
                if (_ButtonBorderDefaultBrushKey == null)
                {
                    _ButtonBorderDefaultBrushKey = new ThemeResourceKey(Category, "ButtonBorderDefault", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderDefaultBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonBorderDisabled", background colour. A template showing a disabled border
        /// switches from ButtonBorderColorKey to this key rather than adjusting the same key.
        /// </summary>
        public static ThemeResourceKey ButtonBorderDisabledColorKey
        {
            get
            {
                if (_ButtonBorderDisabledColorKey == null)
                {
                    _ButtonBorderDisabledColorKey = new ThemeResourceKey(Category, "ButtonBorderDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner of ButtonBorderDisabledColorKey on the "ButtonBorderDisabled" entry,
        /// cached in _ButtonBorderDisabledBrushKey after its first read.
        /// </summary>
        public static ThemeResourceKey ButtonBorderDisabledBrushKey
        {
            get
            {
                if (_ButtonBorderDisabledBrushKey == null)
                {
                    _ButtonBorderDisabledBrushKey = new ThemeResourceKey(Category, "ButtonBorderDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonBorderFocused", background colour; built once and then served from
        /// _ButtonBorderFocusedColorKey like every other key here.
        /// </summary>
        public static ThemeResourceKey ButtonBorderFocusedColorKey
        {
            get
            {
                if (_ButtonBorderFocusedColorKey == null)
                {
                    _ButtonBorderFocusedColorKey = new ThemeResourceKey(Category, "ButtonBorderFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of the "ButtonBorderFocused" entry, used where the focused border is applied
        /// through a Brush property.
        /// </summary>
        public static ThemeResourceKey ButtonBorderFocusedBrushKey
        {
            get
            {
                if (_ButtonBorderFocusedBrushKey == null)
                {
                    _ButtonBorderFocusedBrushKey = new ThemeResourceKey(Category, "ButtonBorderFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonBorderHover", background colour, for the border while the pointer is over
        /// the button.
        /// </summary>
        public static ThemeResourceKey ButtonBorderHoverColorKey
        {
            get
            {
                if (_ButtonBorderHoverColorKey == null)
                {
                    _ButtonBorderHoverColorKey = new ThemeResourceKey(Category, "ButtonBorderHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ButtonBorderHover"; same category and name as
        /// ButtonBorderHoverColorKey, BackgroundBrush type.
        /// </summary>
        public static ThemeResourceKey ButtonBorderHoverBrushKey
        {
            get
            {
                if (_ButtonBorderHoverBrushKey == null)
                {
                    _ButtonBorderHoverBrushKey = new ThemeResourceKey(Category, "ButtonBorderHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonBorderPressed", background colour, the last of the five button border
        /// states.
        /// </summary>
        public static ThemeResourceKey ButtonBorderPressedColorKey
        {
            get
            {
                if (_ButtonBorderPressedColorKey == null)
                {
                    _ButtonBorderPressedColorKey = new ThemeResourceKey(Category, "ButtonBorderPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonBorderPressedColorKey;
            }
        }

        /// <summary>
        /// Brush key for "ButtonBorderPressed"; it closes the border group, which has twelve keys:
        /// two for ButtonBorder and two for each of its five states.
        /// </summary>
        public static ThemeResourceKey ButtonBorderPressedBrushKey
        {
            get
            {
                if (_ButtonBorderPressedBrushKey == null)
                {
                    _ButtonBorderPressedBrushKey = new ThemeResourceKey(Category, "ButtonBorderPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonBorderPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ButtonDefault", which is distinct from "ButtonBorderDefault", read as a
        /// background colour. This entry backs four keys: this one, ButtonDefaultBrushKey and the
        /// two ButtonDefaultText keys on foreground types.
        /// </summary>
        public static ThemeResourceKey ButtonDefaultColorKey
        {
            get
            {
                if (_ButtonDefaultColorKey == null)
                {
                    _ButtonDefaultColorKey = new ThemeResourceKey(Category, "ButtonDefault", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonDefaultColorKey;
            }
        }

        /// <summary>
        /// Background brush of "ButtonDefault", the fill counterpart of ButtonDefaultColorKey.
        /// </summary>
        public static ThemeResourceKey ButtonDefaultBrushKey
        {
            get
            {
                if (_ButtonDefaultBrushKey == null)
                {
                    _ButtonDefaultBrushKey = new ThemeResourceKey(Category, "ButtonDefault", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonDefaultBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "ButtonDefault", giving the caption colour of the default-state
        /// button from the same entry as its fill.
        /// </summary>
        public static ThemeResourceKey ButtonDefaultTextColorKey
        {
            get
            {
                if (_ButtonDefaultTextColorKey == null)
                {
                    _ButtonDefaultTextColorKey = new ThemeResourceKey(Category, "ButtonDefault", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonDefaultTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ButtonDefault", suited to a Foreground property in the
        /// default-button style.
        /// </summary>
        public static ThemeResourceKey ButtonDefaultTextBrushKey
        {
            get
            {
                if (_ButtonDefaultTextBrushKey == null)
                {
                    _ButtonDefaultTextBrushKey = new ThemeResourceKey(Category, "ButtonDefault", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonDefaultTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "ButtonDisabled", paired below with its brush and with two
        /// foreground keys on the same entry.
        /// </summary>
        public static ThemeResourceKey ButtonDisabledColorKey
        {
            get
            {
                if (_ButtonDisabledColorKey == null)
                {
                    _ButtonDisabledColorKey = new ThemeResourceKey(Category, "ButtonDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonDisabledColorKey;
            }
        }

        /// <summary>
        /// Background brush of "ButtonDisabled", for the fill of a disabled button.
        /// </summary>
        public static ThemeResourceKey ButtonDisabledBrushKey
        {
            get
            {
                if (_ButtonDisabledBrushKey == null)
                {
                    _ButtonDisabledBrushKey = new ThemeResourceKey(Category, "ButtonDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonDisabledBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "ButtonDisabled"; a disabled caption colour comes from the same
        /// entry as the disabled fill, not from "ButtonBorderDisabled".
        /// </summary>
        public static ThemeResourceKey ButtonDisabledTextColorKey
        {
            get
            {
                if (_ButtonDisabledTextColorKey == null)
                {
                    _ButtonDisabledTextColorKey = new ThemeResourceKey(Category, "ButtonDisabled", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonDisabledTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ButtonDisabled", the Brush form of ButtonDisabledTextColorKey.
        /// </summary>
        public static ThemeResourceKey ButtonDisabledTextBrushKey
        {
            get
            {
                if (_ButtonDisabledTextBrushKey == null)
                {
                    _ButtonDisabledTextBrushKey = new ThemeResourceKey(Category, "ButtonDisabled", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonDisabledTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "ButtonFocused", the focused-state fill.
        /// </summary>
        public static ThemeResourceKey ButtonFocusedColorKey
        {
            get
            {
                if (_ButtonFocusedColorKey == null)
                {
                    _ButtonFocusedColorKey = new ThemeResourceKey(Category, "ButtonFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonFocusedColorKey;
            }
        }

        /// <summary>
        /// Background brush of "ButtonFocused", same entry and category as ButtonFocusedColorKey.
        /// </summary>
        public static ThemeResourceKey ButtonFocusedBrushKey
        {
            get
            {
                if (_ButtonFocusedBrushKey == null)
                {
                    _ButtonFocusedBrushKey = new ThemeResourceKey(Category, "ButtonFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonFocusedBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "ButtonFocused", so focused text and focused fill are defined
        /// together in one theme entry.
        /// </summary>
        public static ThemeResourceKey ButtonFocusedTextColorKey
        {
            get
            {
                if (_ButtonFocusedTextColorKey == null)
                {
                    _ButtonFocusedTextColorKey = new ThemeResourceKey(Category, "ButtonFocused", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonFocusedTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ButtonFocused", the last of the four keys on that entry.
        /// </summary>
        public static ThemeResourceKey ButtonFocusedTextBrushKey
        {
            get
            {
                if (_ButtonFocusedTextBrushKey == null)
                {
                    _ButtonFocusedTextBrushKey = new ThemeResourceKey(Category, "ButtonFocused", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonFocusedTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "ButtonHover", for the fill while the pointer is over the
        /// button.
        /// </summary>
        public static ThemeResourceKey ButtonHoverColorKey
        {
            get
            {
                if (_ButtonHoverColorKey == null)
                {
                    _ButtonHoverColorKey = new ThemeResourceKey(Category, "ButtonHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonHoverColorKey;
            }
        }

        /// <summary>
        /// Background brush of "ButtonHover", the Brush form of ButtonHoverColorKey.
        /// </summary>
        public static ThemeResourceKey ButtonHoverBrushKey
        {
            get
            {
                if (_ButtonHoverBrushKey == null)
                {
                    _ButtonHoverBrushKey = new ThemeResourceKey(Category, "ButtonHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonHoverBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "ButtonHover"; hover text reads the same entry as hover fill
        /// through the foreground slot.
        /// </summary>
        public static ThemeResourceKey ButtonHoverTextColorKey
        {
            get
            {
                if (_ButtonHoverTextColorKey == null)
                {
                    _ButtonHoverTextColorKey = new ThemeResourceKey(Category, "ButtonHover", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonHoverTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ButtonHover", for a Foreground setter in a hover trigger.
        /// </summary>
        public static ThemeResourceKey ButtonHoverTextBrushKey
        {
            get
            {
                if (_ButtonHoverTextBrushKey == null)
                {
                    _ButtonHoverTextBrushKey = new ThemeResourceKey(Category, "ButtonHover", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonHoverTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "ButtonPressed", the fill while the button is held down.
        /// </summary>
        public static ThemeResourceKey ButtonPressedColorKey
        {
            get
            {
                if (_ButtonPressedColorKey == null)
                {
                    _ButtonPressedColorKey = new ThemeResourceKey(Category, "ButtonPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ButtonPressedColorKey;
            }
        }

        /// <summary>
        /// Background brush of "ButtonPressed", sharing name and category with
        /// ButtonPressedColorKey.
        /// </summary>
        public static ThemeResourceKey ButtonPressedBrushKey
        {
            get
            {
                if (_ButtonPressedBrushKey == null)
                {
                    _ButtonPressedBrushKey = new ThemeResourceKey(Category, "ButtonPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ButtonPressedBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "ButtonPressed", giving pressed-state text from the pressed entry.
        /// </summary>
        public static ThemeResourceKey ButtonPressedTextColorKey
        {
            get
            {
                if (_ButtonPressedTextColorKey == null)
                {
                    _ButtonPressedTextColorKey = new ThemeResourceKey(Category, "ButtonPressed", ThemeResourceKeyType.ForegroundColor);
                }
                return _ButtonPressedTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ButtonPressed"; it ends the 36 button keys, which all use Category.
        /// </summary>
        public static ThemeResourceKey ButtonPressedTextBrushKey
        {
            get
            {
                if (_ButtonPressedTextBrushKey == null)
                {
                    _ButtonPressedTextBrushKey = new ThemeResourceKey(Category, "ButtonPressed", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ButtonPressedTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBackground", background colour. Check box entry names spell out the part
        /// (Background, Border, Glyph, Text) and then the state, which gives 20 entries, each
        /// exposed as a Color key and a Brush key.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundColorKey
        {
            get
            {
                if (_CheckBoxBackgroundColorKey == null)
                {
                    // Every check box getter passes only BackgroundColor or BackgroundBrush,
                    // including those for text and glyph, so the key type alone never tells which
                    // part of the control an entry paints.
                    _CheckBoxBackgroundColorKey = new ThemeResourceKey(Category, "CheckBoxBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBackgroundColorKey;
            }
        }

        /// <summary>
        /// Background brush of "CheckBoxBackground", for the box fill in its plain state.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundBrushKey
        {
            get
            {
                if (_CheckBoxBackgroundBrushKey == null)
                {
                    _CheckBoxBackgroundBrushKey = new ThemeResourceKey(Category, "CheckBoxBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBackgroundDisabled", background colour, the box fill when the check box
        /// is disabled.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundDisabledColorKey
        {
            get
            {
                if (_CheckBoxBackgroundDisabledColorKey == null)
                {
                    _CheckBoxBackgroundDisabledColorKey = new ThemeResourceKey(Category, "CheckBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBackgroundDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxBackgroundDisabled".
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundDisabledBrushKey
        {
            get
            {
                if (_CheckBoxBackgroundDisabledBrushKey == null)
                {
                    _CheckBoxBackgroundDisabledBrushKey = new ThemeResourceKey(Category, "CheckBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBackgroundDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBackgroundFocused", background colour, for the box fill while it has
        /// keyboard focus.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundFocusedColorKey
        {
            get
            {
                if (_CheckBoxBackgroundFocusedColorKey == null)
                {
                    _CheckBoxBackgroundFocusedColorKey = new ThemeResourceKey(Category, "CheckBoxBackgroundFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBackgroundFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxBackgroundFocused", same category and name as its Color partner.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundFocusedBrushKey
        {
            get
            {
                if (_CheckBoxBackgroundFocusedBrushKey == null)
                {
                    _CheckBoxBackgroundFocusedBrushKey = new ThemeResourceKey(Category, "CheckBoxBackgroundFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBackgroundFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBackgroundHover", background colour, the box fill under the pointer.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundHoverColorKey
        {
            get
            {
                if (_CheckBoxBackgroundHoverColorKey == null)
                {
                    _CheckBoxBackgroundHoverColorKey = new ThemeResourceKey(Category, "CheckBoxBackgroundHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBackgroundHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxBackgroundHover".
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundHoverBrushKey
        {
            get
            {
                if (_CheckBoxBackgroundHoverBrushKey == null)
                {
                    _CheckBoxBackgroundHoverBrushKey = new ThemeResourceKey(Category, "CheckBoxBackgroundHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBackgroundHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBackgroundPressed", background colour, the last of the five box fill
        /// states.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundPressedColorKey
        {
            get
            {
                if (_CheckBoxBackgroundPressedColorKey == null)
                {
                    _CheckBoxBackgroundPressedColorKey = new ThemeResourceKey(Category, "CheckBoxBackgroundPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBackgroundPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxBackgroundPressed"; together with the four keys above it, it
        /// completes the ten background keys.
        /// </summary>
        public static ThemeResourceKey CheckBoxBackgroundPressedBrushKey
        {
            get
            {
                if (_CheckBoxBackgroundPressedBrushKey == null)
                {
                    _CheckBoxBackgroundPressedBrushKey = new ThemeResourceKey(Category, "CheckBoxBackgroundPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBackgroundPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBorder", background colour, for the box outline; the border has its own
        /// five-state family parallel to the background family.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderColorKey
        {
            get
            {
                if (_CheckBoxBorderColorKey == null)
                {
                    _CheckBoxBorderColorKey = new ThemeResourceKey(Category, "CheckBoxBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBorderColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxBorder", suited to a BorderBrush property.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderBrushKey
        {
            get
            {
                if (_CheckBoxBorderBrushKey == null)
                {
                    _CheckBoxBorderBrushKey = new ThemeResourceKey(Category, "CheckBoxBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBorderDisabled", background colour, the outline of a disabled check box.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderDisabledColorKey
        {
            get
            {
                if (_CheckBoxBorderDisabledColorKey == null)
                {
                    _CheckBoxBorderDisabledColorKey = new ThemeResourceKey(Category, "CheckBoxBorderDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBorderDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxBorderDisabled".
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderDisabledBrushKey
        {
            get
            {
                if (_CheckBoxBorderDisabledBrushKey == null)
                {
                    _CheckBoxBorderDisabledBrushKey = new ThemeResourceKey(Category, "CheckBoxBorderDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBorderDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBorderFocused", background colour, the outline while focused.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderFocusedColorKey
        {
            get
            {
                if (_CheckBoxBorderFocusedColorKey == null)
                {
                    _CheckBoxBorderFocusedColorKey = new ThemeResourceKey(Category, "CheckBoxBorderFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBorderFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxBorderFocused".
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderFocusedBrushKey
        {
            get
            {
                if (_CheckBoxBorderFocusedBrushKey == null)
                {
                    _CheckBoxBorderFocusedBrushKey = new ThemeResourceKey(Category, "CheckBoxBorderFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBorderFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBorderHover", background colour, the outline under the pointer.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderHoverColorKey
        {
            get
            {
                if (_CheckBoxBorderHoverColorKey == null)
                {
                    _CheckBoxBorderHoverColorKey = new ThemeResourceKey(Category, "CheckBoxBorderHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBorderHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxBorderHover".
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderHoverBrushKey
        {
            get
            {
                if (_CheckBoxBorderHoverBrushKey == null)
                {
                    _CheckBoxBorderHoverBrushKey = new ThemeResourceKey(Category, "CheckBoxBorderHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBorderHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxBorderPressed", background colour, the outline while pressed.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderPressedColorKey
        {
            get
            {
                if (_CheckBoxBorderPressedColorKey == null)
                {
                    _CheckBoxBorderPressedColorKey = new ThemeResourceKey(Category, "CheckBoxBorderPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxBorderPressedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxBorderPressed", the last of the ten border keys.
        /// </summary>
        public static ThemeResourceKey CheckBoxBorderPressedBrushKey
        {
            get
            {
                if (_CheckBoxBorderPressedBrushKey == null)
                {
                    _CheckBoxBorderPressedBrushKey = new ThemeResourceKey(Category, "CheckBoxBorderPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxBorderPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxGlyph", read as a background colour even though it names the check mark;
        /// the theme must fill that entry's background slot for this key to find a value.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphColorKey
        {
            get
            {
                if (_CheckBoxGlyphColorKey == null)
                {
                    _CheckBoxGlyphColorKey = new ThemeResourceKey(Category, "CheckBoxGlyph", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxGlyphColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxGlyph"; a Path or shape drawing the mark would take this brush as
        /// its Fill or Stroke.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphBrushKey
        {
            get
            {
                if (_CheckBoxGlyphBrushKey == null)
                {
                    _CheckBoxGlyphBrushKey = new ThemeResourceKey(Category, "CheckBoxGlyph", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxGlyphBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxGlyphDisabled", background colour, the check mark of a disabled check
        /// box.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphDisabledColorKey
        {
            get
            {
                if (_CheckBoxGlyphDisabledColorKey == null)
                {
                    _CheckBoxGlyphDisabledColorKey = new ThemeResourceKey(Category, "CheckBoxGlyphDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxGlyphDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxGlyphDisabled".
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphDisabledBrushKey
        {
            get
            {
                if (_CheckBoxGlyphDisabledBrushKey == null)
                {
                    _CheckBoxGlyphDisabledBrushKey = new ThemeResourceKey(Category, "CheckBoxGlyphDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxGlyphDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxGlyphFocused", background colour, the mark while focused.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphFocusedColorKey
        {
            get
            {
                if (_CheckBoxGlyphFocusedColorKey == null)
                {
                    _CheckBoxGlyphFocusedColorKey = new ThemeResourceKey(Category, "CheckBoxGlyphFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxGlyphFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxGlyphFocused".
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphFocusedBrushKey
        {
            get
            {
                if (_CheckBoxGlyphFocusedBrushKey == null)
                {
                    _CheckBoxGlyphFocusedBrushKey = new ThemeResourceKey(Category, "CheckBoxGlyphFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxGlyphFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxGlyphHover", background colour, the mark under the pointer.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphHoverColorKey
        {
            get
            {
                if (_CheckBoxGlyphHoverColorKey == null)
                {
                    _CheckBoxGlyphHoverColorKey = new ThemeResourceKey(Category, "CheckBoxGlyphHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxGlyphHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxGlyphHover".
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphHoverBrushKey
        {
            get
            {
                if (_CheckBoxGlyphHoverBrushKey == null)
                {
                    _CheckBoxGlyphHoverBrushKey = new ThemeResourceKey(Category, "CheckBoxGlyphHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxGlyphHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxGlyphPressed", background colour, the mark while pressed.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphPressedColorKey
        {
            get
            {
                if (_CheckBoxGlyphPressedColorKey == null)
                {
                    _CheckBoxGlyphPressedColorKey = new ThemeResourceKey(Category, "CheckBoxGlyphPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxGlyphPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxGlyphPressed", closing the ten glyph keys.
        /// </summary>
        public static ThemeResourceKey CheckBoxGlyphPressedBrushKey
        {
            get
            {
                if (_CheckBoxGlyphPressedBrushKey == null)
                {
                    _CheckBoxGlyphPressedBrushKey = new ThemeResourceKey(Category, "CheckBoxGlyphPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxGlyphPressedBrushKey;
            }
        }

        /// <summary>
        /// Unlike ButtonTextColorKey, check box text is its own entry "CheckBoxText" read with
        /// BackgroundColor, so the value comes from that entry's background slot rather than from a
        /// foreground slot of "CheckBoxBackground".
        /// </summary>
        public static ThemeResourceKey CheckBoxTextColorKey
        {
            get
            {
                if (_CheckBoxTextColorKey == null)
                {
                    // Only this key type and the Brush one below exist for "CheckBoxText"; this
                    // class has no ForegroundColor key on any check box entry.
                    _CheckBoxTextColorKey = new ThemeResourceKey(Category, "CheckBoxText", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxTextColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxText", the one to bind to a Foreground property, since that
        /// property takes a Brush.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextBrushKey
        {
            get
            {
                if (_CheckBoxTextBrushKey == null)
                {
                    _CheckBoxTextBrushKey = new ThemeResourceKey(Category, "CheckBoxText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxTextDisabled", background colour, the label colour of a disabled check
        /// box.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextDisabledColorKey
        {
            get
            {
                if (_CheckBoxTextDisabledColorKey == null)
                {
                    _CheckBoxTextDisabledColorKey = new ThemeResourceKey(Category, "CheckBoxTextDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxTextDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxTextDisabled".
        /// </summary>
        public static ThemeResourceKey CheckBoxTextDisabledBrushKey
        {
            get
            {
                if (_CheckBoxTextDisabledBrushKey == null)
                {
                    _CheckBoxTextDisabledBrushKey = new ThemeResourceKey(Category, "CheckBoxTextDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxTextDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxTextFocused", background colour, the label while focused.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextFocusedColorKey
        {
            get
            {
                if (_CheckBoxTextFocusedColorKey == null)
                {
                    _CheckBoxTextFocusedColorKey = new ThemeResourceKey(Category, "CheckBoxTextFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxTextFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxTextFocused".
        /// </summary>
        public static ThemeResourceKey CheckBoxTextFocusedBrushKey
        {
            get
            {
                if (_CheckBoxTextFocusedBrushKey == null)
                {
                    _CheckBoxTextFocusedBrushKey = new ThemeResourceKey(Category, "CheckBoxTextFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxTextFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxTextHover", background colour, the label under the pointer.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextHoverColorKey
        {
            get
            {
                if (_CheckBoxTextHoverColorKey == null)
                {
                    _CheckBoxTextHoverColorKey = new ThemeResourceKey(Category, "CheckBoxTextHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxTextHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "CheckBoxTextHover".
        /// </summary>
        public static ThemeResourceKey CheckBoxTextHoverBrushKey
        {
            get
            {
                if (_CheckBoxTextHoverBrushKey == null)
                {
                    _CheckBoxTextHoverBrushKey = new ThemeResourceKey(Category, "CheckBoxTextHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxTextHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "CheckBoxTextPressed", background colour, the label while pressed.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextPressedColorKey
        {
            get
            {
                if (_CheckBoxTextPressedColorKey == null)
                {
                    _CheckBoxTextPressedColorKey = new ThemeResourceKey(Category, "CheckBoxTextPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _CheckBoxTextPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "CheckBoxTextPressed"; it ends the 40 check box keys, all in Category and
        /// all on background types.
        /// </summary>
        public static ThemeResourceKey CheckBoxTextPressedBrushKey
        {
            get
            {
                if (_CheckBoxTextPressedBrushKey == null)
                {
                    _CheckBoxTextPressedBrushKey = new ThemeResourceKey(Category, "CheckBoxTextPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _CheckBoxTextPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBackground", background colour. The combo box group is the largest here,
        /// with 39 entries and 78 keys, every getter passing a background key type.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundColorKey
        {
            get
            {
                if (_ComboBoxBackgroundColorKey == null)
                {
                    // Same lazy pattern as every other getter: the key is built once here, and the
                    // class never clears the field again.
                    _ComboBoxBackgroundColorKey = new ThemeResourceKey(Category, "ComboBoxBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxBackground", the plain-state fill of the closed combo box.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundBrushKey
        {
            get
            {
                if (_ComboBoxBackgroundBrushKey == null)
                {
                    _ComboBoxBackgroundBrushKey = new ThemeResourceKey(Category, "ComboBoxBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBackgroundDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundDisabledColorKey
        {
            get
            {
                if (_ComboBoxBackgroundDisabledColorKey == null)
                {
                    _ComboBoxBackgroundDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBackgroundDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxBackgroundDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundDisabledBrushKey
        {
            get
            {
                if (_ComboBoxBackgroundDisabledBrushKey == null)
                {
                    _ComboBoxBackgroundDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBackgroundDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBackgroundFocused", background colour, the fill while the combo box has
        /// focus.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundFocusedColorKey
        {
            get
            {
                if (_ComboBoxBackgroundFocusedColorKey == null)
                {
                    _ComboBoxBackgroundFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxBackgroundFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBackgroundFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxBackgroundFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundFocusedBrushKey
        {
            get
            {
                if (_ComboBoxBackgroundFocusedBrushKey == null)
                {
                    _ComboBoxBackgroundFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxBackgroundFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBackgroundFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBackgroundHover", background colour, the fill under the pointer.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundHoverColorKey
        {
            get
            {
                if (_ComboBoxBackgroundHoverColorKey == null)
                {
                    _ComboBoxBackgroundHoverColorKey = new ThemeResourceKey(Category, "ComboBoxBackgroundHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBackgroundHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxBackgroundHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundHoverBrushKey
        {
            get
            {
                if (_ComboBoxBackgroundHoverBrushKey == null)
                {
                    _ComboBoxBackgroundHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxBackgroundHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBackgroundHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBackgroundPressed", background colour, the fill while the drop-down is
        /// pressed.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundPressedColorKey
        {
            get
            {
                if (_ComboBoxBackgroundPressedColorKey == null)
                {
                    _ComboBoxBackgroundPressedColorKey = new ThemeResourceKey(Category, "ComboBoxBackgroundPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBackgroundPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxBackgroundPressed", the last of the ten fill keys.
        /// </summary>
        public static ThemeResourceKey ComboBoxBackgroundPressedBrushKey
        {
            get
            {
                if (_ComboBoxBackgroundPressedBrushKey == null)
                {
                    _ComboBoxBackgroundPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxBackgroundPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBackgroundPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBorder", background colour, the outline of the closed combo box.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderColorKey
        {
            get
            {
                if (_ComboBoxBorderColorKey == null)
                {
                    _ComboBoxBorderColorKey = new ThemeResourceKey(Category, "ComboBoxBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBorderColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxBorder", for a BorderBrush property.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderBrushKey
        {
            get
            {
                if (_ComboBoxBorderBrushKey == null)
                {
                    _ComboBoxBorderBrushKey = new ThemeResourceKey(Category, "ComboBoxBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBorderDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderDisabledColorKey
        {
            get
            {
                if (_ComboBoxBorderDisabledColorKey == null)
                {
                    _ComboBoxBorderDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxBorderDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBorderDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxBorderDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderDisabledBrushKey
        {
            get
            {
                if (_ComboBoxBorderDisabledBrushKey == null)
                {
                    _ComboBoxBorderDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxBorderDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBorderDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBorderFocused", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderFocusedColorKey
        {
            get
            {
                if (_ComboBoxBorderFocusedColorKey == null)
                {
                    _ComboBoxBorderFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxBorderFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBorderFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxBorderFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderFocusedBrushKey
        {
            get
            {
                if (_ComboBoxBorderFocusedBrushKey == null)
                {
                    _ComboBoxBorderFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxBorderFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBorderFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBorderHover", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderHoverColorKey
        {
            get
            {
                if (_ComboBoxBorderHoverColorKey == null)
                {
                    _ComboBoxBorderHoverColorKey = new ThemeResourceKey(Category, "ComboBoxBorderHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBorderHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxBorderHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderHoverBrushKey
        {
            get
            {
                if (_ComboBoxBorderHoverBrushKey == null)
                {
                    _ComboBoxBorderHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxBorderHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBorderHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxBorderPressed", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderPressedColorKey
        {
            get
            {
                if (_ComboBoxBorderPressedColorKey == null)
                {
                    _ComboBoxBorderPressedColorKey = new ThemeResourceKey(Category, "ComboBoxBorderPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxBorderPressedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxBorderPressed", ending the ten border keys.
        /// </summary>
        public static ThemeResourceKey ComboBoxBorderPressedBrushKey
        {
            get
            {
                if (_ComboBoxBorderPressedBrushKey == null)
                {
                    _ComboBoxBorderPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxBorderPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxBorderPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyph", background colour, the drop-down arrow itself. Its states come
        /// later in the class, after the separate "ComboBoxGlyphBackground" family.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphColorKey
        {
            get
            {
                if (_ComboBoxGlyphColorKey == null)
                {
                    _ComboBoxGlyphColorKey = new ThemeResourceKey(Category, "ComboBoxGlyph", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxGlyph", for the arrow shape's Fill.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBrushKey == null)
                {
                    _ComboBoxGlyphBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyph", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphBackground", background colour: the area behind the arrow, a
        /// separate entry with its own five states, so the arrow and its backdrop can be themed
        /// independently.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundColorKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundColorKey == null)
                {
                    _ComboBoxGlyphBackgroundColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxGlyphBackground".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundBrushKey == null)
                {
                    _ComboBoxGlyphBackgroundBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphBackgroundDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundDisabledColorKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundDisabledColorKey == null)
                {
                    _ComboBoxGlyphBackgroundDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphBackgroundDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxGlyphBackgroundDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundDisabledBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundDisabledBrushKey == null)
                {
                    _ComboBoxGlyphBackgroundDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBackgroundDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphBackgroundFocused", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundFocusedColorKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundFocusedColorKey == null)
                {
                    _ComboBoxGlyphBackgroundFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphBackgroundFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxGlyphBackgroundFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundFocusedBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundFocusedBrushKey == null)
                {
                    _ComboBoxGlyphBackgroundFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBackgroundFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphBackgroundHover", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundHoverColorKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundHoverColorKey == null)
                {
                    _ComboBoxGlyphBackgroundHoverColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphBackgroundHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxGlyphBackgroundHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundHoverBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundHoverBrushKey == null)
                {
                    _ComboBoxGlyphBackgroundHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBackgroundHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphBackgroundPressed", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundPressedColorKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundPressedColorKey == null)
                {
                    _ComboBoxGlyphBackgroundPressedColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphBackgroundPressedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxGlyphBackgroundPressed", ending the glyph backdrop family.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphBackgroundPressedBrushKey
        {
            get
            {
                if (_ComboBoxGlyphBackgroundPressedBrushKey == null)
                {
                    _ComboBoxGlyphBackgroundPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphBackgroundPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphBackgroundPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphDisabled", background colour; it resumes the arrow's own states
        /// begun by ComboBoxGlyphColorKey.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphDisabledColorKey
        {
            get
            {
                if (_ComboBoxGlyphDisabledColorKey == null)
                {
                    _ComboBoxGlyphDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxGlyphDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphDisabledBrushKey
        {
            get
            {
                if (_ComboBoxGlyphDisabledBrushKey == null)
                {
                    _ComboBoxGlyphDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphFocused", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphFocusedColorKey
        {
            get
            {
                if (_ComboBoxGlyphFocusedColorKey == null)
                {
                    _ComboBoxGlyphFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxGlyphFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphFocusedBrushKey
        {
            get
            {
                if (_ComboBoxGlyphFocusedBrushKey == null)
                {
                    _ComboBoxGlyphFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphHover", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphHoverColorKey
        {
            get
            {
                if (_ComboBoxGlyphHoverColorKey == null)
                {
                    _ComboBoxGlyphHoverColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxGlyphHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphHoverBrushKey
        {
            get
            {
                if (_ComboBoxGlyphHoverBrushKey == null)
                {
                    _ComboBoxGlyphHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxGlyphPressed", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphPressedColorKey
        {
            get
            {
                if (_ComboBoxGlyphPressedColorKey == null)
                {
                    _ComboBoxGlyphPressedColorKey = new ThemeResourceKey(Category, "ComboBoxGlyphPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxGlyphPressedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxGlyphPressed", the last of the ten arrow keys.
        /// </summary>
        public static ThemeResourceKey ComboBoxGlyphPressedBrushKey
        {
            get
            {
                if (_ComboBoxGlyphPressedBrushKey == null)
                {
                    _ComboBoxGlyphPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxGlyphPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxGlyphPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListBackground", background colour, for the opened list. List entries
        /// have no state variants except the two item hover entries below.
        /// </summary>
        public static ThemeResourceKey ComboBoxListBackgroundColorKey
        {
            get
            {
                if (_ComboBoxListBackgroundColorKey == null)
                {
                    _ComboBoxListBackgroundColorKey = new ThemeResourceKey(Category, "ComboBoxListBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxListBackground", the fill of the drop-down list.
        /// </summary>
        public static ThemeResourceKey ComboBoxListBackgroundBrushKey
        {
            get
            {
                if (_ComboBoxListBackgroundBrushKey == null)
                {
                    _ComboBoxListBackgroundBrushKey = new ThemeResourceKey(Category, "ComboBoxListBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListBackgroundShadow", background colour; a separate entry rather than a
        /// state of the list background.
        /// </summary>
        public static ThemeResourceKey ComboBoxListBackgroundShadowColorKey
        {
            get
            {
                if (_ComboBoxListBackgroundShadowColorKey == null)
                {
                    _ComboBoxListBackgroundShadowColorKey = new ThemeResourceKey(Category, "ComboBoxListBackgroundShadow", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListBackgroundShadowColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxListBackgroundShadow".
        /// </summary>
        public static ThemeResourceKey ComboBoxListBackgroundShadowBrushKey
        {
            get
            {
                if (_ComboBoxListBackgroundShadowBrushKey == null)
                {
                    _ComboBoxListBackgroundShadowBrushKey = new ThemeResourceKey(Category, "ComboBoxListBackgroundShadow", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListBackgroundShadowBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListBorder", background colour, the outline of the opened list.
        /// </summary>
        public static ThemeResourceKey ComboBoxListBorderColorKey
        {
            get
            {
                if (_ComboBoxListBorderColorKey == null)
                {
                    _ComboBoxListBorderColorKey = new ThemeResourceKey(Category, "ComboBoxListBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListBorderColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxListBorder".
        /// </summary>
        public static ThemeResourceKey ComboBoxListBorderBrushKey
        {
            get
            {
                if (_ComboBoxListBorderBrushKey == null)
                {
                    _ComboBoxListBorderBrushKey = new ThemeResourceKey(Category, "ComboBoxListBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListItemBackgroundHover", background colour, the fill of a list item
        /// under the pointer. No plain item background entry exists, so an item outside hover shows
        /// whatever lies beneath it.
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemBackgroundHoverColorKey
        {
            get
            {
                if (_ComboBoxListItemBackgroundHoverColorKey == null)
                {
                    _ComboBoxListItemBackgroundHoverColorKey = new ThemeResourceKey(Category, "ComboBoxListItemBackgroundHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListItemBackgroundHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxListItemBackgroundHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemBackgroundHoverBrushKey
        {
            get
            {
                if (_ComboBoxListItemBackgroundHoverBrushKey == null)
                {
                    _ComboBoxListItemBackgroundHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxListItemBackgroundHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListItemBackgroundHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListItemBorderHover", background colour, the outline of a hovered item.
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemBorderHoverColorKey
        {
            get
            {
                if (_ComboBoxListItemBorderHoverColorKey == null)
                {
                    _ComboBoxListItemBorderHoverColorKey = new ThemeResourceKey(Category, "ComboBoxListItemBorderHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListItemBorderHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxListItemBorderHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemBorderHoverBrushKey
        {
            get
            {
                if (_ComboBoxListItemBorderHoverBrushKey == null)
                {
                    _ComboBoxListItemBorderHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxListItemBorderHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListItemBorderHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListItemText", background colour, for item labels; like the check box
        /// text, it is a separate entry read through a background type.
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemTextColorKey
        {
            get
            {
                if (_ComboBoxListItemTextColorKey == null)
                {
                    _ComboBoxListItemTextColorKey = new ThemeResourceKey(Category, "ComboBoxListItemText", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListItemTextColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxListItemText", suited to an item's Foreground.
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemTextBrushKey
        {
            get
            {
                if (_ComboBoxListItemTextBrushKey == null)
                {
                    _ComboBoxListItemTextBrushKey = new ThemeResourceKey(Category, "ComboBoxListItemText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListItemTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxListItemTextHover", background colour, the label of a hovered item.
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemTextHoverColorKey
        {
            get
            {
                if (_ComboBoxListItemTextHoverColorKey == null)
                {
                    _ComboBoxListItemTextHoverColorKey = new ThemeResourceKey(Category, "ComboBoxListItemTextHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxListItemTextHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxListItemTextHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxListItemTextHoverBrushKey
        {
            get
            {
                if (_ComboBoxListItemTextHoverBrushKey == null)
                {
                    _ComboBoxListItemTextHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxListItemTextHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxListItemTextHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSelection", background colour; it has no state variants.
        /// </summary>
        public static ThemeResourceKey ComboBoxSelectionColorKey
        {
            get
            {
                if (_ComboBoxSelectionColorKey == null)
                {
                    _ComboBoxSelectionColorKey = new ThemeResourceKey(Category, "ComboBoxSelection", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSelectionColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxSelection".
        /// </summary>
        public static ThemeResourceKey ComboBoxSelectionBrushKey
        {
            get
            {
                if (_ComboBoxSelectionBrushKey == null)
                {
                    _ComboBoxSelectionBrushKey = new ThemeResourceKey(Category, "ComboBoxSelection", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSelectionBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSeparator", background colour, for the divider between the text area and
        /// the arrow. It has its own five-state family.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorColorKey
        {
            get
            {
                if (_ComboBoxSeparatorColorKey == null)
                {
                    _ComboBoxSeparatorColorKey = new ThemeResourceKey(Category, "ComboBoxSeparator", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSeparatorColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxSeparator".
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorBrushKey
        {
            get
            {
                if (_ComboBoxSeparatorBrushKey == null)
                {
                    _ComboBoxSeparatorBrushKey = new ThemeResourceKey(Category, "ComboBoxSeparator", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSeparatorBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSeparatorDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorDisabledColorKey
        {
            get
            {
                if (_ComboBoxSeparatorDisabledColorKey == null)
                {
                    _ComboBoxSeparatorDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxSeparatorDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSeparatorDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxSeparatorDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorDisabledBrushKey
        {
            get
            {
                if (_ComboBoxSeparatorDisabledBrushKey == null)
                {
                    _ComboBoxSeparatorDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxSeparatorDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSeparatorDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSeparatorFocused", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorFocusedColorKey
        {
            get
            {
                if (_ComboBoxSeparatorFocusedColorKey == null)
                {
                    _ComboBoxSeparatorFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxSeparatorFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSeparatorFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxSeparatorFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorFocusedBrushKey
        {
            get
            {
                if (_ComboBoxSeparatorFocusedBrushKey == null)
                {
                    _ComboBoxSeparatorFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxSeparatorFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSeparatorFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSeparatorHover", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorHoverColorKey
        {
            get
            {
                if (_ComboBoxSeparatorHoverColorKey == null)
                {
                    _ComboBoxSeparatorHoverColorKey = new ThemeResourceKey(Category, "ComboBoxSeparatorHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSeparatorHoverColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxSeparatorHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorHoverBrushKey
        {
            get
            {
                if (_ComboBoxSeparatorHoverBrushKey == null)
                {
                    _ComboBoxSeparatorHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxSeparatorHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSeparatorHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxSeparatorPressed", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorPressedColorKey
        {
            get
            {
                if (_ComboBoxSeparatorPressedColorKey == null)
                {
                    _ComboBoxSeparatorPressedColorKey = new ThemeResourceKey(Category, "ComboBoxSeparatorPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxSeparatorPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxSeparatorPressed", the last separator key.
        /// </summary>
        public static ThemeResourceKey ComboBoxSeparatorPressedBrushKey
        {
            get
            {
                if (_ComboBoxSeparatorPressedBrushKey == null)
                {
                    _ComboBoxSeparatorPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxSeparatorPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxSeparatorPressedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxText", background colour, for the text shown in the closed combo box,
        /// read through the background slot of its own entry.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextColorKey
        {
            get
            {
                if (_ComboBoxTextColorKey == null)
                {
                    _ComboBoxTextColorKey = new ThemeResourceKey(Category, "ComboBoxText", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxText", for the Foreground of the displayed text.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextBrushKey
        {
            get
            {
                if (_ComboBoxTextBrushKey == null)
                {
                    _ComboBoxTextBrushKey = new ThemeResourceKey(Category, "ComboBoxText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxTextDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextDisabledColorKey
        {
            get
            {
                if (_ComboBoxTextDisabledColorKey == null)
                {
                    _ComboBoxTextDisabledColorKey = new ThemeResourceKey(Category, "ComboBoxTextDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxTextDisabled".
        /// </summary>
        public static ThemeResourceKey ComboBoxTextDisabledBrushKey
        {
            get
            {
                if (_ComboBoxTextDisabledBrushKey == null)
                {
                    _ComboBoxTextDisabledBrushKey = new ThemeResourceKey(Category, "ComboBoxTextDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxTextFocused", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextFocusedColorKey
        {
            get
            {
                if (_ComboBoxTextFocusedColorKey == null)
                {
                    _ComboBoxTextFocusedColorKey = new ThemeResourceKey(Category, "ComboBoxTextFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxTextFocused".
        /// </summary>
        public static ThemeResourceKey ComboBoxTextFocusedBrushKey
        {
            get
            {
                if (_ComboBoxTextFocusedBrushKey == null)
                {
                    _ComboBoxTextFocusedBrushKey = new ThemeResourceKey(Category, "ComboBoxTextFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxTextHover", background colour.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextHoverColorKey
        {
            get
            {
                if (_ComboBoxTextHoverColorKey == null)
                {
                    _ComboBoxTextHoverColorKey = new ThemeResourceKey(Category, "ComboBoxTextHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextHoverColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxTextHover".
        /// </summary>
        public static ThemeResourceKey ComboBoxTextHoverBrushKey
        {
            get
            {
                if (_ComboBoxTextHoverBrushKey == null)
                {
                    _ComboBoxTextHoverBrushKey = new ThemeResourceKey(Category, "ComboBoxTextHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextHoverBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxTextInputSelection", background colour. It sits among the text states but
        /// is its own entry, distinct from "ComboBoxSelection" above.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextInputSelectionColorKey
        {
            get
            {
                if (_ComboBoxTextInputSelectionColorKey == null)
                {
                    _ComboBoxTextInputSelectionColorKey = new ThemeResourceKey(Category, "ComboBoxTextInputSelection", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextInputSelectionColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "ComboBoxTextInputSelection", suited to a text box SelectionBrush
        /// inside an editable combo box.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextInputSelectionBrushKey
        {
            get
            {
                if (_ComboBoxTextInputSelectionBrushKey == null)
                {
                    _ComboBoxTextInputSelectionBrushKey = new ThemeResourceKey(Category, "ComboBoxTextInputSelection", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextInputSelectionBrushKey;
            }
        }

        /// <summary>
        /// Entry "ComboBoxTextPressed", background colour, the last text state.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextPressedColorKey
        {
            get
            {
                if (_ComboBoxTextPressedColorKey == null)
                {
                    _ComboBoxTextPressedColorKey = new ThemeResourceKey(Category, "ComboBoxTextPressed", ThemeResourceKeyType.BackgroundColor);
                }
                return _ComboBoxTextPressedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "ComboBoxTextPressed", ending the combo box group.
        /// </summary>
        public static ThemeResourceKey ComboBoxTextPressedBrushKey
        {
            get
            {
                if (_ComboBoxTextPressedBrushKey == null)
                {
                    _ComboBoxTextPressedBrushKey = new ThemeResourceKey(Category, "ComboBoxTextPressed", ThemeResourceKeyType.BackgroundBrush);
                }
                return _ComboBoxTextPressedBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "FocusVisual". This entry follows the button pattern rather
        /// than the control pattern: one name backs four keys, two of them on foreground types.
        /// </summary>
        public static ThemeResourceKey FocusVisualColorKey
        {
            get
            {
                if (_FocusVisualColorKey == null)
                {
                    _FocusVisualColorKey = new ThemeResourceKey(Category, "FocusVisual", ThemeResourceKeyType.BackgroundColor);
                }
                return _FocusVisualColorKey;
            }
        }

        /// <summary>
        /// Background brush of "FocusVisual", for a focus rectangle's Stroke or Fill.
        /// </summary>
        public static ThemeResourceKey FocusVisualBrushKey
        {
            get
            {
                if (_FocusVisualBrushKey == null)
                {
                    _FocusVisualBrushKey = new ThemeResourceKey(Category, "FocusVisual", ThemeResourceKeyType.BackgroundBrush);
                }
                return _FocusVisualBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of the same "FocusVisual" entry, reached through a Text-named property
        /// as with the button keys.
        /// </summary>
        public static ThemeResourceKey FocusVisualTextColorKey
        {
            get
            {
                if (_FocusVisualTextColorKey == null)
                {
                    // Uses ForegroundColor, not a separate "FocusVisualText" entry, so theme data
                    // for this key belongs in the foreground slot of "FocusVisual".
                    _FocusVisualTextColorKey = new ThemeResourceKey(Category, "FocusVisual", ThemeResourceKeyType.ForegroundColor);
                }
                return _FocusVisualTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "FocusVisual", the Brush form of FocusVisualTextColorKey.
        /// </summary>
        public static ThemeResourceKey FocusVisualTextBrushKey
        {
            get
            {
                if (_FocusVisualTextBrushKey == null)
                {
                    _FocusVisualTextBrushKey = new ThemeResourceKey(Category, "FocusVisual", ThemeResourceKeyType.ForegroundBrush);
                }
                return _FocusVisualTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabActiveBackground", background colour. Inner tab entries split on Active
        /// and Inactive, and only Inactive has Hover variants, giving 9 entries and 18 keys.
        /// </summary>
        public static ThemeResourceKey InnerTabActiveBackgroundColorKey
        {
            get
            {
                if (_InnerTabActiveBackgroundColorKey == null)
                {
                    _InnerTabActiveBackgroundColorKey = new ThemeResourceKey(Category, "InnerTabActiveBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabActiveBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "InnerTabActiveBackground", the fill of the selected tab.
        /// </summary>
        public static ThemeResourceKey InnerTabActiveBackgroundBrushKey
        {
            get
            {
                if (_InnerTabActiveBackgroundBrushKey == null)
                {
                    _InnerTabActiveBackgroundBrushKey = new ThemeResourceKey(Category, "InnerTabActiveBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabActiveBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabActiveBorder", background colour.
        /// </summary>
        public static ThemeResourceKey InnerTabActiveBorderColorKey
        {
            get
            {
                if (_InnerTabActiveBorderColorKey == null)
                {
                    _InnerTabActiveBorderColorKey = new ThemeResourceKey(Category, "InnerTabActiveBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabActiveBorderColorKey;
            }
        }

        /// <summary>
        /// Brush form of "InnerTabActiveBorder".
        /// </summary>
        public static ThemeResourceKey InnerTabActiveBorderBrushKey
        {
            get
            {
                if (_InnerTabActiveBorderBrushKey == null)
                {
                    _InnerTabActiveBorderBrushKey = new ThemeResourceKey(Category, "InnerTabActiveBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabActiveBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabActiveText", background colour; tab text is a separate entry read through
        /// a background type, as with the check box and combo box text.
        /// </summary>
        public static ThemeResourceKey InnerTabActiveTextColorKey
        {
            get
            {
                if (_InnerTabActiveTextColorKey == null)
                {
                    _InnerTabActiveTextColorKey = new ThemeResourceKey(Category, "InnerTabActiveText", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabActiveTextColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "InnerTabActiveText", for the selected tab's Foreground.
        /// </summary>
        public static ThemeResourceKey InnerTabActiveTextBrushKey
        {
            get
            {
                if (_InnerTabActiveTextBrushKey == null)
                {
                    _InnerTabActiveTextBrushKey = new ThemeResourceKey(Category, "InnerTabActiveText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabActiveTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveBackground", background colour, for tabs that are not selected.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveBackgroundColorKey
        {
            get
            {
                if (_InnerTabInactiveBackgroundColorKey == null)
                {
                    _InnerTabInactiveBackgroundColorKey = new ThemeResourceKey(Category, "InnerTabInactiveBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush form of "InnerTabInactiveBackground".
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveBackgroundBrushKey
        {
            get
            {
                if (_InnerTabInactiveBackgroundBrushKey == null)
                {
                    _InnerTabInactiveBackgroundBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveBorder", background colour.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveBorderColorKey
        {
            get
            {
                if (_InnerTabInactiveBorderColorKey == null)
                {
                    _InnerTabInactiveBorderColorKey = new ThemeResourceKey(Category, "InnerTabInactiveBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveBorderColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "InnerTabInactiveBorder".
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveBorderBrushKey
        {
            get
            {
                if (_InnerTabInactiveBorderBrushKey == null)
                {
                    _InnerTabInactiveBorderBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveHoverBackground", background colour. Hover applies only to
        /// inactive tabs here; no key exists for an active tab under the pointer.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverBackgroundColorKey
        {
            get
            {
                if (_InnerTabInactiveHoverBackgroundColorKey == null)
                {
                    _InnerTabInactiveHoverBackgroundColorKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveHoverBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush form of "InnerTabInactiveHoverBackground".
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverBackgroundBrushKey
        {
            get
            {
                if (_InnerTabInactiveHoverBackgroundBrushKey == null)
                {
                    _InnerTabInactiveHoverBackgroundBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveHoverBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveHoverBorder", background colour.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverBorderColorKey
        {
            get
            {
                if (_InnerTabInactiveHoverBorderColorKey == null)
                {
                    _InnerTabInactiveHoverBorderColorKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveHoverBorderColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "InnerTabInactiveHoverBorder".
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverBorderBrushKey
        {
            get
            {
                if (_InnerTabInactiveHoverBorderBrushKey == null)
                {
                    _InnerTabInactiveHoverBorderBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveHoverBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveHoverText", background colour, the label of an unselected tab
        /// under the pointer.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverTextColorKey
        {
            get
            {
                if (_InnerTabInactiveHoverTextColorKey == null)
                {
                    _InnerTabInactiveHoverTextColorKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverText", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveHoverTextColorKey;
            }
        }

        /// <summary>
        /// Brush form of "InnerTabInactiveHoverText".
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveHoverTextBrushKey
        {
            get
            {
                if (_InnerTabInactiveHoverTextBrushKey == null)
                {
                    _InnerTabInactiveHoverTextBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveHoverText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveHoverTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "InnerTabInactiveText", background colour, the label of an unselected tab at rest.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveTextColorKey
        {
            get
            {
                if (_InnerTabInactiveTextColorKey == null)
                {
                    _InnerTabInactiveTextColorKey = new ThemeResourceKey(Category, "InnerTabInactiveText", ThemeResourceKeyType.BackgroundColor);
                }
                return _InnerTabInactiveTextColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "InnerTabInactiveText", the last inner tab key.
        /// </summary>
        public static ThemeResourceKey InnerTabInactiveTextBrushKey
        {
            get
            {
                if (_InnerTabInactiveTextBrushKey == null)
                {
                    _InnerTabInactiveTextBrushKey = new ThemeResourceKey(Category, "InnerTabInactiveText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _InnerTabInactiveTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBackground", background colour. Text box entries have only three states
        /// per part (plain, Disabled, Focused), giving 9 entries and 18 keys.
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundColorKey
        {
            get
            {
                if (_TextBoxBackgroundColorKey == null)
                {
                    _TextBoxBackgroundColorKey = new ThemeResourceKey(Category, "TextBoxBackground", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBackgroundColorKey;
            }
        }

        /// <summary>
        /// Brush form of "TextBoxBackground", for the plain text box fill.
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundBrushKey
        {
            get
            {
                if (_TextBoxBackgroundBrushKey == null)
                {
                    _TextBoxBackgroundBrushKey = new ThemeResourceKey(Category, "TextBoxBackground", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBackgroundBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBackgroundDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundDisabledColorKey
        {
            get
            {
                if (_TextBoxBackgroundDisabledColorKey == null)
                {
                    _TextBoxBackgroundDisabledColorKey = new ThemeResourceKey(Category, "TextBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBackgroundDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "TextBoxBackgroundDisabled".
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundDisabledBrushKey
        {
            get
            {
                if (_TextBoxBackgroundDisabledBrushKey == null)
                {
                    _TextBoxBackgroundDisabledBrushKey = new ThemeResourceKey(Category, "TextBoxBackgroundDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBackgroundDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBackgroundFocused", background colour, the fill while typing.
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundFocusedColorKey
        {
            get
            {
                if (_TextBoxBackgroundFocusedColorKey == null)
                {
                    _TextBoxBackgroundFocusedColorKey = new ThemeResourceKey(Category, "TextBoxBackgroundFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBackgroundFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "TextBoxBackgroundFocused".
        /// </summary>
        public static ThemeResourceKey TextBoxBackgroundFocusedBrushKey
        {
            get
            {
                if (_TextBoxBackgroundFocusedBrushKey == null)
                {
                    _TextBoxBackgroundFocusedBrushKey = new ThemeResourceKey(Category, "TextBoxBackgroundFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBackgroundFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBorder", background colour, the text box outline.
        /// </summary>
        public static ThemeResourceKey TextBoxBorderColorKey
        {
            get
            {
                if (_TextBoxBorderColorKey == null)
                {
                    _TextBoxBorderColorKey = new ThemeResourceKey(Category, "TextBoxBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBorderColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "TextBoxBorder".
        /// </summary>
        public static ThemeResourceKey TextBoxBorderBrushKey
        {
            get
            {
                if (_TextBoxBorderBrushKey == null)
                {
                    _TextBoxBorderBrushKey = new ThemeResourceKey(Category, "TextBoxBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBorderBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBorderDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey TextBoxBorderDisabledColorKey
        {
            get
            {
                if (_TextBoxBorderDisabledColorKey == null)
                {
                    _TextBoxBorderDisabledColorKey = new ThemeResourceKey(Category, "TextBoxBorderDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBorderDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush form of "TextBoxBorderDisabled".
        /// </summary>
        public static ThemeResourceKey TextBoxBorderDisabledBrushKey
        {
            get
            {
                if (_TextBoxBorderDisabledBrushKey == null)
                {
                    _TextBoxBorderDisabledBrushKey = new ThemeResourceKey(Category, "TextBoxBorderDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBorderDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxBorderFocused", background colour.
        /// </summary>
        public static ThemeResourceKey TextBoxBorderFocusedColorKey
        {
            get
            {
                if (_TextBoxBorderFocusedColorKey == null)
                {
                    _TextBoxBorderFocusedColorKey = new ThemeResourceKey(Category, "TextBoxBorderFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxBorderFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "TextBoxBorderFocused".
        /// </summary>
        public static ThemeResourceKey TextBoxBorderFocusedBrushKey
        {
            get
            {
                if (_TextBoxBorderFocusedBrushKey == null)
                {
                    _TextBoxBorderFocusedBrushKey = new ThemeResourceKey(Category, "TextBoxBorderFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxBorderFocusedBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxText", background colour, the typed text colour, read through its own
        /// entry's background slot.
        /// </summary>
        public static ThemeResourceKey TextBoxTextColorKey
        {
            get
            {
                if (_TextBoxTextColorKey == null)
                {
                    _TextBoxTextColorKey = new ThemeResourceKey(Category, "TextBoxText", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxTextColorKey;
            }
        }

        /// <summary>
        /// Brush form of "TextBoxText", the one for a text box Foreground.
        /// </summary>
        public static ThemeResourceKey TextBoxTextBrushKey
        {
            get
            {
                if (_TextBoxTextBrushKey == null)
                {
                    _TextBoxTextBrushKey = new ThemeResourceKey(Category, "TextBoxText", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxTextBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxTextDisabled", background colour.
        /// </summary>
        public static ThemeResourceKey TextBoxTextDisabledColorKey
        {
            get
            {
                if (_TextBoxTextDisabledColorKey == null)
                {
                    _TextBoxTextDisabledColorKey = new ThemeResourceKey(Category, "TextBoxTextDisabled", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxTextDisabledColorKey;
            }
        }

        /// <summary>
        /// Brush partner on "TextBoxTextDisabled".
        /// </summary>
        public static ThemeResourceKey TextBoxTextDisabledBrushKey
        {
            get
            {
                if (_TextBoxTextDisabledBrushKey == null)
                {
                    _TextBoxTextDisabledBrushKey = new ThemeResourceKey(Category, "TextBoxTextDisabled", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxTextDisabledBrushKey;
            }
        }

        /// <summary>
        /// Entry "TextBoxTextFocused", background colour.
        /// </summary>
        public static ThemeResourceKey TextBoxTextFocusedColorKey
        {
            get
            {
                if (_TextBoxTextFocusedColorKey == null)
                {
                    _TextBoxTextFocusedColorKey = new ThemeResourceKey(Category, "TextBoxTextFocused", ThemeResourceKeyType.BackgroundColor);
                }
                return _TextBoxTextFocusedColorKey;
            }
        }

        /// <summary>
        /// Brush form of "TextBoxTextFocused"; it is the last key built on Category.
        /// </summary>
        public static ThemeResourceKey TextBoxTextFocusedBrushKey
        {
            get
            {
                if (_TextBoxTextFocusedBrushKey == null)
                {
                    _TextBoxTextFocusedBrushKey = new ThemeResourceKey(Category, "TextBoxTextFocused", ThemeResourceKeyType.BackgroundBrush);
                }
                return _TextBoxTextFocusedBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "Body" in CategoryACDCOverview, the first key in that
        /// category. "Body" backs four keys, two background and two foreground.
        /// </summary>
        public static ThemeResourceKey BodyColorKey
        {
            get
            {
                if (_BodyColorKey == null)
                {
                    // From here to the end every getter passes CategoryACDCOverview; a getter
                    // copied from the control section above would need its category argument
                    // changed too, or it would look in the other category.
                    _BodyColorKey = new ThemeResourceKey(CategoryACDCOverview, "Body", ThemeResourceKeyType.BackgroundColor);
                }
                return _BodyColorKey;
            }
        }

        /// <summary>
        /// Background brush of "Body", for a page or panel Background.
        /// </summary>
        public static ThemeResourceKey BodyBrushKey
        {
            get
            {
                if (_BodyBrushKey == null)
                {
                    _BodyBrushKey = new ThemeResourceKey(CategoryACDCOverview, "Body", ThemeResourceKeyType.BackgroundBrush);
                }
                return _BodyBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "Body", so body text and body fill come from one entry.
        /// </summary>
        public static ThemeResourceKey BodyTextColorKey
        {
            get
            {
                if (_BodyTextColorKey == null)
                {
                    _BodyTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "Body", ThemeResourceKeyType.ForegroundColor);
                }
                return _BodyTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "Body", for a TextBlock or panel Foreground.
        /// </summary>
        public static ThemeResourceKey BodyTextBrushKey
        {
            get
            {
                if (_BodyTextBrushKey == null)
                {
                    _BodyTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "Body", ThemeResourceKeyType.ForegroundBrush);
                }
                return _BodyTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "Chevron". This class has no background key for Chevron, and
        /// the entry name drops the "Text" in the property name.
        /// </summary>
        public static ThemeResourceKey ChevronTextColorKey
        {
            get
            {
                if (_ChevronTextColorKey == null)
                {
                    _ChevronTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "Chevron", ThemeResourceKeyType.ForegroundColor);
                }
                return _ChevronTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "Chevron", the Brush form of ChevronTextColorKey.
        /// </summary>
        public static ThemeResourceKey ChevronTextBrushKey
        {
            get
            {
                if (_ChevronTextBrushKey == null)
                {
                    _ChevronTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "Chevron", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ChevronTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "ContentSectionHeader"; only foreground keys exist for it
        /// here.
        /// </summary>
        public static ThemeResourceKey ContentSectionHeaderTextColorKey
        {
            get
            {
                if (_ContentSectionHeaderTextColorKey == null)
                {
                    _ContentSectionHeaderTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "ContentSectionHeader", ThemeResourceKeyType.ForegroundColor);
                }
                return _ContentSectionHeaderTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ContentSectionHeader".
        /// </summary>
        public static ThemeResourceKey ContentSectionHeaderTextBrushKey
        {
            get
            {
                if (_ContentSectionHeaderTextBrushKey == null)
                {
                    _ContentSectionHeaderTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "ContentSectionHeader", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ContentSectionHeaderTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "ContentSectionHeaderBorder". Although the name says Border,
        /// this key reads the foreground slot, unlike the border keys of the control section, which
        /// use background types.
        /// </summary>
        public static ThemeResourceKey ContentSectionHeaderBorderTextColorKey
        {
            get
            {
                if (_ContentSectionHeaderBorderTextColorKey == null)
                {
                    // Changing this to BackgroundColor would point at a different slot of the same
                    // entry, one that no key here reads.
                    _ContentSectionHeaderBorderTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "ContentSectionHeaderBorder", ThemeResourceKeyType.ForegroundColor);
                }
                return _ContentSectionHeaderBorderTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "ContentSectionHeaderBorder", suited to a line or border drawn under
        /// the header.
        /// </summary>
        public static ThemeResourceKey ContentSectionHeaderBorderTextBrushKey
        {
            get
            {
                if (_ContentSectionHeaderBorderTextBrushKey == null)
                {
                    _ContentSectionHeaderBorderTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "ContentSectionHeaderBorder", ThemeResourceKeyType.ForegroundBrush);
                }
                return _ContentSectionHeaderBorderTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "H1"; the heading has no background keys.
        /// </summary>
        public static ThemeResourceKey H1TextColorKey
        {
            get
            {
                if (_H1TextColorKey == null)
                {
                    _H1TextColorKey = new ThemeResourceKey(CategoryACDCOverview, "H1", ThemeResourceKeyType.ForegroundColor);
                }
                return _H1TextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "H1", for the heading's Foreground.
        /// </summary>
        public static ThemeResourceKey H1TextBrushKey
        {
            get
            {
                if (_H1TextBrushKey == null)
                {
                    _H1TextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "H1", ThemeResourceKeyType.ForegroundBrush);
                }
                return _H1TextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "Hyperlink". The three link entries (plain, Active, Hover)
        /// have foreground keys only.
        /// </summary>
        public static ThemeResourceKey HyperlinkTextColorKey
        {
            get
            {
                if (_HyperlinkTextColorKey == null)
                {
                    _HyperlinkTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "Hyperlink", ThemeResourceKeyType.ForegroundColor);
                }
                return _HyperlinkTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "Hyperlink", for a Hyperlink element's Foreground.
        /// </summary>
        public static ThemeResourceKey HyperlinkTextBrushKey
        {
            get
            {
                if (_HyperlinkTextBrushKey == null)
                {
                    _HyperlinkTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "Hyperlink", ThemeResourceKeyType.ForegroundBrush);
                }
                return _HyperlinkTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "HyperlinkActive", a separate entry from "Hyperlink" rather
        /// than a state of it.
        /// </summary>
        public static ThemeResourceKey HyperlinkActiveTextColorKey
        {
            get
            {
                if (_HyperlinkActiveTextColorKey == null)
                {
                    _HyperlinkActiveTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "HyperlinkActive", ThemeResourceKeyType.ForegroundColor);
                }
                return _HyperlinkActiveTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "HyperlinkActive".
        /// </summary>
        public static ThemeResourceKey HyperlinkActiveTextBrushKey
        {
            get
            {
                if (_HyperlinkActiveTextBrushKey == null)
                {
                    _HyperlinkActiveTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "HyperlinkActive", ThemeResourceKeyType.ForegroundBrush);
                }
                return _HyperlinkActiveTextBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "HyperlinkHover", for the link under the pointer.
        /// </summary>
        public static ThemeResourceKey HyperlinkHoverTextColorKey
        {
            get
            {
                if (_HyperlinkHoverTextColorKey == null)
                {
                    _HyperlinkHoverTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "HyperlinkHover", ThemeResourceKeyType.ForegroundColor);
                }
                return _HyperlinkHoverTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "HyperlinkHover"; a hover trigger would swap to this from
        /// HyperlinkTextBrushKey.
        /// </summary>
        public static ThemeResourceKey HyperlinkHoverTextBrushKey
        {
            get
            {
                if (_HyperlinkHoverTextBrushKey == null)
                {
                    _HyperlinkHoverTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "HyperlinkHover", ThemeResourceKeyType.ForegroundBrush);
                }
                return _HyperlinkHoverTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "NumberedListItem". This entry and "NumberedListItemActive"
        /// each back both background and foreground keys.
        /// </summary>
        public static ThemeResourceKey NumberedListItemColorKey
        {
            get
            {
                if (_NumberedListItemColorKey == null)
                {
                    _NumberedListItemColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItem", ThemeResourceKeyType.BackgroundColor);
                }
                return _NumberedListItemColorKey;
            }
        }

        /// <summary>
        /// Background brush of "NumberedListItem", for the item's marker or fill.
        /// </summary>
        public static ThemeResourceKey NumberedListItemBrushKey
        {
            get
            {
                if (_NumberedListItemBrushKey == null)
                {
                    _NumberedListItemBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItem", ThemeResourceKeyType.BackgroundBrush);
                }
                return _NumberedListItemBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "NumberedListItem", the same entry read through its foreground
        /// slot.
        /// </summary>
        public static ThemeResourceKey NumberedListItemTextColorKey
        {
            get
            {
                if (_NumberedListItemTextColorKey == null)
                {
                    _NumberedListItemTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItem", ThemeResourceKeyType.ForegroundColor);
                }
                return _NumberedListItemTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "NumberedListItem", for the item's number or label.
        /// </summary>
        public static ThemeResourceKey NumberedListItemTextBrushKey
        {
            get
            {
                if (_NumberedListItemTextBrushKey == null)
                {
                    _NumberedListItemTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItem", ThemeResourceKeyType.ForegroundBrush);
                }
                return _NumberedListItemTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "NumberedListItemActive".
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveColorKey
        {
            get
            {
                if (_NumberedListItemActiveColorKey == null)
                {
                    _NumberedListItemActiveColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActive", ThemeResourceKeyType.BackgroundColor);
                }
                return _NumberedListItemActiveColorKey;
            }
        }

        /// <summary>
        /// Background brush of "NumberedListItemActive".
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveBrushKey
        {
            get
            {
                if (_NumberedListItemActiveBrushKey == null)
                {
                    _NumberedListItemActiveBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActive", ThemeResourceKeyType.BackgroundBrush);
                }
                return _NumberedListItemActiveBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of "NumberedListItemActive".
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveTextColorKey
        {
            get
            {
                if (_NumberedListItemActiveTextColorKey == null)
                {
                    _NumberedListItemActiveTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActive", ThemeResourceKeyType.ForegroundColor);
                }
                return _NumberedListItemActiveTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "NumberedListItemActive", the last of its four keys.
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveTextBrushKey
        {
            get
            {
                if (_NumberedListItemActiveTextBrushKey == null)
                {
                    _NumberedListItemActiveTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActive", ThemeResourceKeyType.ForegroundBrush);
                }
                return _NumberedListItemActiveTextBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "NumberedListItemActiveBorder", one of the two border-like
        /// entries in this category read through a background type.
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveBorderColorKey
        {
            get
            {
                if (_NumberedListItemActiveBorderColorKey == null)
                {
                    _NumberedListItemActiveBorderColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActiveBorder", ThemeResourceKeyType.BackgroundColor);
                }
                return _NumberedListItemActiveBorderColorKey;
            }
        }

        /// <summary>
        /// Background brush of "NumberedListItemActiveBorder", for the active item's BorderBrush.
        /// </summary>
        public static ThemeResourceKey NumberedListItemActiveBorderBrushKey
        {
            get
            {
                if (_NumberedListItemActiveBorderBrushKey == null)
                {
                    _NumberedListItemActiveBorderBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemActiveBorder", ThemeResourceKeyType.BackgroundBrush);
                }
                return _NumberedListItemActiveBorderBrushKey;
            }
        }

        /// <summary>
        /// Background colour of entry "NumberedListItemHover"; there are no foreground keys for it.
        /// </summary>
        public static ThemeResourceKey NumberedListItemHoverColorKey
        {
            get
            {
                if (_NumberedListItemHoverColorKey == null)
                {
                    _NumberedListItemHoverColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemHover", ThemeResourceKeyType.BackgroundColor);
                }
                return _NumberedListItemHoverColorKey;
            }
        }

        /// <summary>
        /// Background brush of "NumberedListItemHover".
        /// </summary>
        public static ThemeResourceKey NumberedListItemHoverBrushKey
        {
            get
            {
                if (_NumberedListItemHoverBrushKey == null)
                {
                    _NumberedListItemHoverBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemHover", ThemeResourceKeyType.BackgroundBrush);
                }
                return _NumberedListItemHoverBrushKey;
            }
        }

        /// <summary>
        /// Foreground colour of entry "NumberedListItemHoverBorder". Unlike
        /// NumberedListItemActiveBorderColorKey, this border entry is read through the foreground
        /// slot, so the theme must place its value there.
        /// </summary>
        public static ThemeResourceKey NumberedListItemHoverBorderTextColorKey
        {
            get
            {
                if (_NumberedListItemHoverBorderTextColorKey == null)
                {
                    _NumberedListItemHoverBorderTextColorKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemHoverBorder", ThemeResourceKeyType.ForegroundColor);
                }
                return _NumberedListItemHoverBorderTextColorKey;
            }
        }

        /// <summary>
        /// Foreground brush of "NumberedListItemHoverBorder", the last key in the class.
        /// </summary>
        public static ThemeResourceKey NumberedListItemHoverBorderTextBrushKey
        {
            get
            {
                if (_NumberedListItemHoverBorderTextBrushKey == null)
                {
                    _NumberedListItemHoverBorderTextBrushKey = new ThemeResourceKey(CategoryACDCOverview, "NumberedListItemHoverBorder", ThemeResourceKeyType.ForegroundBrush);
                }
                return _NumberedListItemHoverBorderTextBrushKey;
            }
        }
    }
}
