/*
 * Declares the bindable properties of the partial class CentreItemTemplate, a Xamarin.Forms
 * template for showing a centre: its name, brand, image, address, location, price and distance,
 * plus visibility flags and commands. Each field registers a property through
 * BindableProperty.Create, keyed by nameof of the instance property and owned by
 * CentreItemTemplate, so pages and lists can set it with bindings. Only Price and PeekAreaPadding
 * register change callbacks; the other properties just hold values. Flags default to false except
 * HasFixedSize and IsCentreImageVisible, which default to true, and properties with no explicit
 * default start as null.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    public sealed partial class CentreItemTemplate
    {
        #region Bindable Properties Declaration

        /// <summary>
        /// The nameof key ties this field to the instance property of the same name, so renaming
        /// that property also renames the key that bindings use.
        /// </summary>
        public static readonly BindableProperty NameProperty = BindableProperty.Create(nameof(Name), typeof(string),
            typeof(CentreItemTemplate));

        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(Address),
            typeof(CentreItemTemplate));

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string),
            typeof(CentreItemTemplate));

        public static readonly BindableProperty BrandLogoProperty = BindableProperty.Create(nameof(BrandLogo), typeof(string),
            typeof(CentreItemTemplate));

        /// <summary>
        /// Xamarin.Forms calls OnPricePropertyChanged with the template, the old value and the new
        /// value only when the stored Price actually changes, so assigning an equal Price again
        /// does not run it.
        /// </summary>
        public static readonly BindableProperty PriceProperty = BindableProperty.Create(nameof(Price), typeof(Price),
            typeof(CentreItemTemplate), propertyChanged: OnPricePropertyChanged);

        public static readonly BindableProperty PriceVisibleProperty = BindableProperty.Create(nameof(PriceVisible),
            typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty IsInventoryDistanceViewVisibleProperty = BindableProperty.Create(nameof(IsInventoryDistanceViewVisible),
            typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty IsSearchForLocationDistanceViewVisibleProperty = BindableProperty.Create(nameof(IsSearchForLocationDistanceViewVisible),
            typeof(bool), typeof(CentreItemTemplate), false);

        /// <summary>
        /// No default is given, so DistanceFromSearch stays null until a value is bound.
        /// </summary>
        public static readonly BindableProperty DistanceFromSearchProperty = BindableProperty.Create(nameof(DistanceFromSearch),
            typeof(Distance), typeof(CentreItemTemplate));

        public static readonly BindableProperty NotAvailableErrorVisibleProperty = BindableProperty.Create(nameof(NotAvailableErrorVisible),
            typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty ViewDetailsVisibleProperty = BindableProperty.Create(nameof(ViewDetailsVisible),
            typeof(bool), typeof(CentreItemTemplate), false);

        /// <summary>
        /// Command properties such as this one start as null, so the template has no command until
        /// a caller binds one.
        /// </summary>
        public static readonly BindableProperty ViewDetailsCommandProperty =
            BindableProperty.Create(nameof(ViewDetailsCommand), typeof(ICommand), typeof(CentreItemTemplate));

        public static readonly BindableProperty IsHomeLocationProperty = BindableProperty.Create(nameof(IsHomeLocation),
            typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty IsComingSoonProperty = BindableProperty.Create(nameof(IsComingSoon),
            typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty IsVcSuitableProperty = BindableProperty.Create(nameof(IsVcSuitable),
            typeof(bool), typeof(CentreItemTemplate), false);

        /// <summary>
        /// Registered with a default of true, unlike most flags here, so HasFixedSize is on unless
        /// a caller sets it to false.
        /// </summary>
        public static readonly BindableProperty HasFixedSizeProperty = BindableProperty.Create(nameof(HasFixedSize),
            typeof(bool), typeof(CentreItemTemplate), true);

        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand),
            typeof(ICommand), typeof(CentreItemTemplate));

        public static readonly BindableProperty ShowProvisionalPillProperty = BindableProperty.Create(nameof(ShowProvisionalPill),
            typeof(bool), typeof(CentreItemTemplate), false);

        /// <summary>
        /// Also defaults to true, so the centre image is shown unless a caller turns it off.
        /// </summary>
        public static readonly BindableProperty IsCentreImageVisibleProperty = BindableProperty.Create(nameof(IsCentreImageVisible),
            typeof(bool), typeof(CentreItemTemplate), true);

        public static readonly BindableProperty ChangeFavoriteStatusCommandProperty = BindableProperty.Create(
            nameof(ChangeFavoriteStatusCommand), typeof(ICommand), typeof(CentreItemTemplate));

        public static readonly BindableProperty IsFavouriteProperty = BindableProperty.Create(nameof(IsFavourite), typeof(bool), typeof(CentreItemTemplate), false);

        public static readonly BindableProperty ShowFavouriteProperty = BindableProperty.Create(nameof(ShowFavourite), typeof(bool), typeof(CentreItemTemplate), false);

        /// <summary>
        /// The callback only runs when the value changes from what is stored. On a new instance,
        /// setting 0 matches the default and does not call OnPeekAreaPaddingPropertyChanged, while
        /// setting 16 calls it with an old value of 0 and a new value of 16.
        /// </summary>
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(nameof(PeekAreaPadding), typeof(int), typeof(CentreItemTemplate), 0, propertyChanged: OnPeekAreaPaddingPropertyChanged);

        public static readonly BindableProperty DistanceTapCommandProperty =
            BindableProperty.Create(nameof(DistanceTapCommand), typeof(ICommand), typeof(CentreItemTemplate));

        /// <summary>
        /// Typed as CentreLocation and kept separate from the Address property, so the two values
        /// are bound independently.
        /// </summary>
        public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location), typeof(CentreLocation), typeof(CentreItemTemplate));

        public static readonly BindableProperty BrandProperty = BindableProperty.Create(nameof(Brand), typeof(string), typeof(CentreItemTemplate));

        public static readonly BindableProperty ShouldShowExtendedPriceLabelProperty = BindableProperty.Create(nameof(ShouldShowExtendedPriceLabel), typeof(bool), typeof(CentreItemTemplate), false);
        #endregion
    }
}
