/*
 * One selectable filter option wrapping an arbitrary Item with a display Title; IsSelected raises
 * change notification so bound views update.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Filters
{
    public sealed class FilterItem : ObservableObject
    {
        public string Title { get; set; }

        public object Item { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        private bool _isSelected;
    }
}
