/*
 * Wraps an item with a selection flag that data-bound views can observe. PropertyChanged fires
 * only when IsSelected actually changes, and setting Item raises no notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public class SelectableItem<T> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isSelected;

        public T Item { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // The name comes from Constants and is passed explicitly, so the
                    // CallerMemberName default is not used here.
                    NotifyPropertyChanged(Constants.IsSelected);
                }
            }
        }

        protected virtual void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
