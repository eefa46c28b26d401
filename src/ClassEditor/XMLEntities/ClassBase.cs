/*
 * Gives the entity classes one change-notification helper so WPF bindings refresh whenever a
 * setter reports its property name.
 */
using System.ComponentModel;

namespace WpfDemo.XMLEntities
{
    public abstract class ClassBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChange(string propertyName)
        {
            // With no subscribers the event is null, and raising it does nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
