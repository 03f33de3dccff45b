/*
 * Base for bindable model objects. RaisePropertyChanged tells subscribers, and does nothing when
 * there are none.
 */
using System.ComponentModel;

namespace SyviRia.Lib.Xamarin.Model
{
    public class SOLRITRANotifyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
