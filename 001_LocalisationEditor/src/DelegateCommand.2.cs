using System;

namespace LocalisationEditor
{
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
