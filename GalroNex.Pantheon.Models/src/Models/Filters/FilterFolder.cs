/*
 * Describes one filter folder for bindable UI; only FilterCount raises a change notification when
 * set, and HasMoreOptions defaults to true.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Filters
{
    public class FilterFolder : ObservableObject
    {
        public string Key { get; set; }
        public string Title { get; set; }
        public int FilterCount
        {
            get => _filterCount;
            set => SetProperty(ref _filterCount, value);
        }

        private int _filterCount;

        public bool HasMoreOptions { get; set; } = true;
        public bool IsSearchEnabled { get; set; }
    }
}
