/*
 * Provides a reusable centre card view whose display data, visibility flags and commands are all
 * bindable properties. Each property is a thin wrapper that stores its value through GetValue and
 * SetValue on a matching static BindableProperty, so values supplied by data binding and values
 * set in code share one store. Two static callbacks keep dependent state in step: a price change
 * recomputes price visibility, and a positive peek padding resizes the card relative to the main
 * page.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using System.Windows.Input;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// Defines the Centre item to use in any collectionView
    /// </summary>
    public sealed partial class CentreItemTemplate : ContentView
    {
        /// <summary>
        /// Builds the XAML-declared child layout; the bound properties below only affect what is
        /// shown once this has run.
        /// </summary>
        public CentreItemTemplate()
        {
            InitializeComponent();
        }

        public string Name
        {
            get => (string)GetValue(NameProperty);
            set => SetValue(NameProperty, value);
        }

        public Distance DistanceFromSearch
        {
            get => (Distance)GetValue(DistanceFromSearchProperty);
            set => SetValue(DistanceFromSearchProperty, value);
        }

        public Address Address
        {
            get => (Address)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public CentreLocation Location
        {
            get => (CentreLocation)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public string BrandLogo
        {
            get => (string)GetValue(BrandLogoProperty);
            set => SetValue(BrandLogoProperty, value);
        }

        public Price Price
        {
            get => (Price)GetValue(PriceProperty);
            set => SetValue(PriceProperty, value);
        }

        /// <summary>
        /// Can be bound or set directly, but OnPricePropertyChanged overwrites it whenever Price
        /// changes, so the last price change decides it.
        /// </summary>
        public bool PriceVisible
        {
            get => (bool)GetValue(PriceVisibleProperty);
            set => SetValue(PriceVisibleProperty, value);
        }

        public bool IsInventoryDistanceViewVisible
        {
            get => (bool)GetValue(IsInventoryDistanceViewVisibleProperty);
            set => SetValue(IsInventoryDistanceViewVisibleProperty, value);
        }

        public bool IsSearchForLocationDistanceViewVisible
        {
            get => (bool)GetValue(IsSearchForLocationDistanceViewVisibleProperty);
            set => SetValue(IsSearchForLocationDistanceViewVisibleProperty, value);
        }

        public bool NotAvailableErrorVisible
        {
            get => (bool)GetValue(NotAvailableErrorVisibleProperty);
            set => SetValue(NotAvailableErrorVisibleProperty, value);
        }

        public bool ViewDetailsVisible
        {
            get => (bool)GetValue(ViewDetailsVisibleProperty);
            set => SetValue(ViewDetailsVisibleProperty, value);
        }

        public ICommand ViewDetailsCommand
        {
            get => (ICommand)GetValue(ViewDetailsCommandProperty);
            set => SetValue(ViewDetailsCommandProperty, value);
        }

        public bool IsHomeLocation
        {
            get => (bool)GetValue(IsHomeLocationProperty);
            set => SetValue(IsHomeLocationProperty, value);
        }

        public bool IsComingSoon
        {
            get => (bool)GetValue(IsComingSoonProperty);
            set => SetValue(IsComingSoonProperty, value);
        }
        public bool IsVcSuitable
        {
            get => (bool)GetValue(IsVcSuitableProperty);
            set => SetValue(IsVcSuitableProperty, value);
        }

        public bool HasFixedSize
        {
            get => (bool)GetValue(HasFixedSizeProperty);
            set => SetValue(HasFixedSizeProperty, value);
        }

        public bool ShowProvisionalPill
        {
            get => (bool)GetValue(ShowProvisionalPillProperty);
            set => SetValue(ShowProvisionalPillProperty, value);
        }

        public bool IsCentreImageVisible
        {
            get => (bool)GetValue(IsCentreImageVisibleProperty);
            set => SetValue(IsCentreImageVisibleProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public ICommand DistanceTapCommand
        {
            get => (ICommand)GetValue(DistanceTapCommandProperty);
            set => SetValue(DistanceTapCommandProperty, value);
        }

        public ICommand ChangeFavoriteStatusCommand
        {
            get => (ICommand)GetValue(ChangeFavoriteStatusCommandProperty);
            set => SetValue(ChangeFavoriteStatusCommandProperty, value);
        }

        /// <summary>
        /// Only stores the flag; toggling it is left to whoever handles
        /// ChangeFavoriteStatusCommand.
        /// </summary>
        public bool IsFavourite
        {
            get => (bool)GetValue(IsFavouriteProperty);
            set => SetValue(IsFavouriteProperty, value);
        }

        public bool ShowFavourite
        {
            get => (bool)GetValue(ShowFavouriteProperty);
            set => SetValue(ShowFavouriteProperty, value);
        }

        /// <summary>
        /// Only values above zero resize the card; zero or negative padding leaves WidthRequest as
        /// it was.
        /// </summary>
        public int PeekAreaPadding
        {
            get => (int)GetValue(PeekAreaPaddingProperty);
            set => SetValue(PeekAreaPaddingProperty, value);
        }

        public string Brand
        {
            get => (string)GetValue(BrandProperty);
            set => SetValue(BrandProperty, value);
        }

        public bool ShouldShowExtendedPriceLabel
        {
            get => (bool)GetValue(ShouldShowExtendedPriceLabelProperty);
            set => SetValue(ShouldShowExtendedPriceLabelProperty, value);
        }

        /// <summary>
        /// Its signature matches the Xamarin.Forms property-changed callback shape, so it runs
        /// after the new value is already stored.
        /// </summary>
        private static void OnPricePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The type check skips the work for any other bindable object.
            if (bindable is CentreItemTemplate control)
            {
                // Reads Price back from the control instead of newValue, which holds the same
                // stored value. For example, setting Price to an object makes PriceVisible true,
                // and setting it to null makes it false.
                control.PriceVisible = control.Price != null;
            }
        }

        /// <summary>
        /// Like the price callback, this runs after the new padding is stored and ignores the old
        /// value.
        /// </summary>
        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The pattern match needs an int above zero, so null, non-int or non-positive values
            // leave the width untouched.
            if (bindable is CentreItemTemplate control && newValue is int newval && newval > 0)
            {
                // Uses the main page width at the moment the padding changes, so the card is not
                // resized again if the page width changes later. For example, a page width of 400
                // and a padding of 40 gives a WidthRequest of 360, leaving 40 units for the
                // neighbouring card to peek in.
                control.WidthRequest = Application.Current.MainPage.Width - newval;
            }
        }
    }
}
