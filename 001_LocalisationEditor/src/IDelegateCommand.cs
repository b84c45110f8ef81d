/*
 * A WPF command whose executable state can be switched from code.
 */
using System.Windows.Input;

namespace LocalisationEditor
{
    public interface IDelegateCommand : ICommand
    {
        void SetCanExecute(bool canExecute);
    }
}
