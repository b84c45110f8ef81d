/*
 * The blocking form returns the result directly; the extension form reports through a callback and
 * a DialogClosed notification.
 */
using System;

namespace LocalisationEditor.LocalisationEditorDialog
{
    public interface IDialogService
    {
        DialogResult ShowDialog(DialogData dialogType);
    }

    public interface IExtensionDialogService : IDialogService
    {
        void ShowDialog(DialogData dialogType, Action<DialogResult> OnClosed = null);
        void DialogClosed();
    }
}
