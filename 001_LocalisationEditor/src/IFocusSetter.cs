/*
 * Holds replaceable callbacks for focusing the grid, moving the caret to the end, or selecting all
 * text.
 */
using System;

namespace LocalisationEditor
{
    public interface IFocusSetter
    {
        Action SetFocusToGrid { get; set; }
        Action SetCaretToEnd { get; set; }
        Action SelectAllText { get; set; }
    }
}
