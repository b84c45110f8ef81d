/*
 * Empty argument type for dialog events; the view model raises them with null.
 */
using System;

namespace LocalisationEditor.LocalisationEditorDialog
{
    public class DialogEventArgs : EventArgs
    {
    }

   
}
