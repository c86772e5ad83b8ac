using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Home
{
    /// <summary>
    /// Holds one centre for a list: its number, images, name, address, price, distance, location
    /// and display flags. Only IsFavourite raises change notification, so a bound favourite toggle
    /// updates in place, while the other properties are read once.
    /// </summary>
    public sealed class CentreItemModel : ObservableObject
    {
        private bool _isFavourite;
        public int CentreNumber { get; set; }

        public string Image { get; set; }

        public string BrandLogo { get; set; }

        public string Name { get; set; }

        public bool IsFavourite
        {
            get => _isFavourite;
            // SetProperty raises PropertyChanged only when the value changes, so setting the same
            // value again causes no redraw.
            set => SetProperty(ref _isFavourite, value);
        }

        public bool IsHomeLocation { get; set; }

        public bool IsComingSoon { get; set; }

        public bool IsVcSuitable { get; set; }

        public Address Address { get; set; }

        public Price Price { get; set; }

        public bool IsProvisional { get; set; }

        public bool IsAvailable { get; set; }

        public Distance Distance { get; set; }

        public bool ShowFavourite { get; set; }

        public CentreLocation Location { get; set; }

        public string Brand { get; set; }

        /// <summary>
        /// This is a separate flag from IsProvisional, and nothing here keeps the two in step.
        /// </summary>
        public bool ShowProvisionalPill { get; set; }
    }
}
