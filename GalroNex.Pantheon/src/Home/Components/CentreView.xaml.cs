/*
 * A Xamarin.Forms view that shows one centre. It exposes bindable properties for the centre's
 * name, address, location, images, price, distance, several visibility flags and commands. Each
 * CLR property is a thin wrapper over GetValue/SetValue on its matching BindableProperty field, so
 * values can be set from XAML bindings and change notifications are raised. Two static
 * property-changed callbacks derive other values: one sets PriceVisible from Price, and the other
 * sizes the view from the main page width and PeekAreaPadding.
 */
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Home.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class CentreView : ContentView
    {
        /// <summary>
        /// InitializeComponent builds the XAML-defined layout in the generated partial class, so
        /// named elements are only usable after this call returns.
        /// </summary>
        public CentreView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings write through SetValue directly rather than through this setter, so any logic
        /// that must run on change belongs in a property-changed callback, not in these wrappers.
        /// </summary>
        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public Distance DistanceFromSearch
        {
            get { return (Distance)GetValue(DistanceFromSearchProperty); }
            set { SetValue(DistanceFromSearchProperty, value); }
        }

        public Address Address
        {
            get { return (Address)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public CentreLocation Location
        {
            get { return (CentreLocation)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public string BrandLogo
        {
            get { return (string)GetValue(BrandLogoProperty); }
            set { SetValue(BrandLogoProperty, value); }
        }

        public Price Price
        {
            get { return (Price)GetValue(PriceProperty); }
            set { SetValue(PriceProperty, value); }
        }

        /// <summary>
        /// OnPricePropertyChanged sets this flag from Price, so a value assigned here directly is
        /// overwritten the next time that callback runs.
        /// </summary>
        public bool PriceVisible
        {
            get { return (bool)GetValue(PriceVisibleProperty); }
            set { SetValue(PriceVisibleProperty, value); }
        }

        public bool IsInventoryDistanceViewVisible
        {
            get { return (bool)GetValue(IsInventoryDistanceViewVisibleProperty); }
            set { SetValue(IsInventoryDistanceViewVisibleProperty, value); }
        }

        public bool IsSearchForLocationDistanceViewVisible
        {
            get { return (bool)GetValue(IsSearchForLocationDistanceViewVisibleProperty); }
            set { SetValue(IsSearchForLocationDistanceViewVisibleProperty, value); }
        }

        public bool NotAvailableErrorVisible
        {
            get { return (bool)GetValue(NotAvailableErrorVisibleProperty); }
            set { SetValue(NotAvailableErrorVisibleProperty, value); }
        }

        public bool ViewDetailsVisible
        {
            get { return (bool)GetValue(ViewDetailsVisibleProperty); }
            set { SetValue(ViewDetailsVisibleProperty, value); }
        }

        /// <summary>
        /// These ICommand properties only store whatever command is bound. Executing them is left
        /// to the XAML elements bound to them.
        /// </summary>
        public ICommand ViewDetailsCommand
        {
            get { return (ICommand)GetValue(ViewDetailsCommandProperty); }
            set { SetValue(ViewDetailsCommandProperty, value); }
        }

        public bool IsHomeLocation
        {
            get { return (bool)GetValue(IsHomeLocationProperty); }
            set { SetValue(IsHomeLocationProperty, value); }
        }

        public bool IsComingSoon
        {
            get { return (bool)GetValue(IsComingSoonProperty); }
            set { SetValue(IsComingSoonProperty, value); }
        }

        public bool HasFixedSize
        {
            get { return (bool)GetValue(HasFixedSizeProperty); }
            set { SetValue(HasFixedSizeProperty, value); }
        }

        public bool IsProvisional
        {
            get { return (bool)GetValue(IsProvisionalProperty); }
            set { SetValue(IsProvisionalProperty, value); }
        }

        public bool IsCentreImageVisible
        {
            get { return (bool)GetValue(IsCentreImageVisibleProperty); }
            set { SetValue(IsCentreImageVisibleProperty, value); }
        }

        public ICommand TapCommand
        {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }

        public ICommand DistanceTapCommand
        {
            get { return (ICommand)GetValue(DistanceTapCommandProperty); }
            set { SetValue(DistanceTapCommandProperty, value); }
        }

        public ICommand ChangeFavoriteStatusCommand
        {
            get { return (ICommand)GetValue(ChangeFavoriteStatusCommandProperty); }
            set { SetValue(ChangeFavoriteStatusCommandProperty, value); }
        }

        public bool IsFavourite
        {
            get { return (bool)GetValue(IsFavouriteProperty); }
            set { SetValue(IsFavouriteProperty, value); }
        }

        public bool ShowFavourite
        {
            get { return (bool)GetValue(ShowFavouriteProperty); }
            set { SetValue(ShowFavouriteProperty, value); }
        }

        /// <summary>
        /// Measured in the same units as the main page width, because
        /// OnPeekAreaPaddingPropertyChanged subtracts this value from that width.
        /// </summary>
        public int PeekAreaPadding
        {
            get { return (int)GetValue(PeekAreaPaddingProperty); }
            set { SetValue(PeekAreaPaddingProperty, value); }
        }

        public string Brand
        {
            get { return (string)GetValue(BrandProperty); }
            set { SetValue(BrandProperty, value); }
        }

        /// <summary>
        /// Has the property-changed callback signature. It ignores both oldValue and newValue and
        /// reads Price back through the wrapper. For example, setting Price to null makes
        /// PriceVisible false, and any non-null Price makes it true.
        /// </summary>
        private static void OnPricePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The `as` cast yields null when bindable is not a CentreView, and in that case the
            // callback does nothing.
            CentreView centreView = bindable as CentreView;

            if (centreView != null)
            {
                centreView.PriceVisible = centreView.Price != null;
            }
        }

        /// <summary>
        /// Has the property-changed callback signature. It sets WidthRequest to the main page width
        /// minus the new padding. For example, a page 400 wide with padding 40 gives a width
        /// request of 360.
        /// </summary>
        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CentreView centreView = bindable as CentreView;

            // The type check comes before unboxing, so a null or non-int newValue is ignored
            // instead of throwing an InvalidCastException.
            if (centreView != null && newValue is int)
            {
                int peekAreaPadding = (int)newValue;

                // A padding of zero or less leaves WidthRequest as it was, so setting the padding
                // back to 0 does not undo an earlier width.
                if (peekAreaPadding > 0)
                {
                    // The page width is read only when the padding changes, so later resizes of
                    // the main page do not update this view's width.
                    centreView.WidthRequest = (Application.Current.MainPage.Width - peekAreaPadding);
                }
            }
        }
    }
}
