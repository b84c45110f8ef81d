/*
 * Base for bindable objects. SetAndRaise stores a value and raises PropertyChanged under the
 * calling property's name, even when the value is unchanged. RaisePropertyChanged does nothing
 * when there are no subscribers.
 */
namespace LocalisationEditor
{
    public class NotificationObject : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void SetAndRaise<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName]string callerMemberName = null)
        {
            field = value;
            RaisePropertyChanged(callerMemberName);
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
