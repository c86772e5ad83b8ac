/*
 * One selectable plan price option with usage days, price, display texts and flags; only its
 * selection state is observable.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Models.Models.Products
{
    public class ProductPlanPricing : ObservableObject
    {
        public int ProductUsageDays { get; set; }

        public Price Price { get; set; }

        public string PriceText { get; set; }

        public string PromoOffer { get; set; }

        public bool IsDisabled { get; set; }

        public string ProductUsageDaysText { get; set; }

        public string AutomationId { get; set; }

        public string Id { get; set; }

        public bool IsCurrentPrice { get; set; }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            // SetProperty raises PropertyChanged only when the new value differs, so assigning the
            // same selection again causes no notification.
            set => SetProperty(ref isSelected, value);
        }
    }
}
