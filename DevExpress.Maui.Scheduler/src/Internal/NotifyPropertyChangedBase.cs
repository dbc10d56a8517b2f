/*
 * Gives derived classes property-change notification with extra values attached to the events.
 * SetProperty compares the stored and new values with object.Equals. If they differ, it runs the
 * optional onChanging callback and raises PropertyChanging carrying the new value. It then writes
 * the field, runs onChanged, and raises PropertyChanged carrying the old value.
 */
namespace DevExpress.Maui.Scheduler.Internal {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged, INotifyPropertyChanging {
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propName = null, 
            System.Action<T, T> onChanging = null, System.Action<T, T> onChanged = null) {

            // object.Equals handles nulls, so two nulls count as equal; equal values return false
            // and fire no callbacks or events.
            if(object.Equals(storage, value))
                return false;
            // Captured before the write so onChanged and PropertyChanged still receive the
            // replaced value.
            T oldValue = storage;
            if(onChanging != null)
                onChanging(oldValue, value);
            RaisePropertyChanging(propName, value);
            storage = value;
            if(onChanged != null)
                onChanged(oldValue, value);
            
            RaisePropertyChanged(propName, oldValue);
            return true;
        }
        protected void RaisePropertyChanged(string propertyName, object oldValue) {
            // Only raised when a handler is attached.
            if(this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgsEx(propertyName, oldValue));
        }
        protected void RaisePropertyChanging(string propertyName, object newValue) {
            if(this.PropertyChanging != null)
                this.PropertyChanging(this, new PropertyChangingEventArgsEx(propertyName, newValue));
        }

        /// <summary>
        /// Internal, so only code in this assembly can cast the event args to read OldValue.
        /// </summary>
        internal class PropertyChangedEventArgsEx : PropertyChangedEventArgs {
            public PropertyChangedEventArgsEx(string propName, object oldValue)
                : base(propName) {
                this.OldValue = oldValue;
            }
            public object OldValue { get; private set; }
        }

        internal class PropertyChangingEventArgsEx : PropertyChangingEventArgs {
            public PropertyChangingEventArgsEx(string propName, object newValue)
                : base(propName) {
                this.NewValue = newValue;
            }
            public object NewValue { get; private set; }
        }
    }
}
