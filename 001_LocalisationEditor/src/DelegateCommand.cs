using System;
using System.Windows.Input;

namespace LocalisationEditor
{
    public abstract class DelegateCommandBase : IDelegateCommand
    {
        private bool m_canExecute = true;

        #region ICommand Members

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raises CanExecuteChanged only on a real change, so bound controls re-query only when the
        /// state flips.
        /// </summary>
        public void SetCanExecute(bool canExecute)
        {
            if (m_canExecute != canExecute)
            {
                m_canExecute = canExecute;

                // Notify that CanExecute has changed
                CanExecuteChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// The parameter is ignored; the state comes only from SetCanExecute.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return m_canExecute;
        }

        /// <summary>
        /// This method must be overridden to execute the actual command logic
        /// </summary> 
        public abstract void Execute(object parameter);

        #endregion

    }

    public class DelegateCommand : DelegateCommandBase
    {
        readonly Action m_action;

        #region Constructors
        public DelegateCommand(Action action)
        {
            m_action = action;
        }
        #endregion

        #region Inherited Override Methods
        /// <summary>
        /// Execute invokes the action given in the constructor
        /// </summary>
        public override void Execute(object parameter)
        {
            // The command parameter is not used; a null action throws here, not in the
            // constructor.
            m_action();
        }
        #endregion

        #region Static Factory Methods


        public static DelegateCommand Create(Action action)
        {
            return new DelegateCommand(action);
        }

        public static DelegateCommand<T> Create<T>(Action<T> action)
        {
            return new DelegateCommand<T>(action);
        }

        #endregion

    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        private Action<T> m_action;

        public DelegateCommand(Action<T> action)
        {
            m_action = action;
        }

        /// <summary>
        /// Invoke the action that was passed to the constructor.
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // Casting throws if the parameter isn't a T, or is null when T is a value type.
            m_action((T)parameter);
        }
    }
}
