/*
 * Declares the static bindable properties that let CentreView be configured from XAML or a binding
 * context: text, address, images, price, distance, visibility flags, commands, favourite state,
 * padding and location. Each is registered with the view as its declaring type and defaults to
 * two-way binding, so a binding that sets no mode also writes values changed on the view back to
 * its source. None supplies a validation callback, so any value of the declared type is accepted.
 * Only Price and PeekAreaPadding register a change callback.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Core.Config;
using GalroNex.Pantheon.Core.Config.Abstractions;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Localisation;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Path = Xamarin.Forms.Shapes.Path;

// ReSharper disable All

namespace GalroNex.Pantheon.Home.Components
{
	public partial class CentreView : ContentView
	{
		/// <summary>
		/// The string passed as the property name identifies the property in bindings and change
		/// notifications, so it must stay in step with the property name used elsewhere. A null
		/// default means an unbound view shows no name until a value arrives.
		/// </summary>
		public static readonly BindableProperty NameProperty =
			BindableProperty.Create(
				"Name",
				typeof(string),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty AddressProperty =
			BindableProperty.Create(
				"Address",
				typeof(Address),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty ImageProperty =
			BindableProperty.Create(
				"Image",
				typeof(string),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty BrandLogoProperty =
			BindableProperty.Create(
				"BrandLogo",
				typeof(string),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// The extra last argument registers OnPricePropertyChanged, which the property system
		/// calls when the stored Price changes. Setting the same value again does not call it.
		/// </summary>
		public static readonly BindableProperty PriceProperty =
			BindableProperty.Create(
				"Price",
				typeof(Price),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null,
				OnPricePropertyChanged);

		/// <summary>
		/// Price and PriceVisible are separate properties, so a price can be set while hidden. The
		/// flag starts false until it is set.
		/// </summary>
		public static readonly BindableProperty PriceVisibleProperty =
			BindableProperty.Create(
				"PriceVisible",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// This flag and the next one are independent booleans that both start false, so neither
		/// distance view is marked visible unless a binding sets it.
		/// </summary>
		public static readonly BindableProperty IsInventoryDistanceViewVisibleProperty =
			BindableProperty.Create(
				"IsInventoryDistanceViewVisible",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty IsSearchForLocationDistanceViewVisibleProperty =
			BindableProperty.Create(
				"IsSearchForLocationDistanceViewVisible",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty DistanceFromSearchProperty =
			BindableProperty.Create(
				"DistanceFromSearch",
				typeof(Distance),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty NotAvailableErrorVisibleProperty =
			BindableProperty.Create(
				"NotAvailableErrorVisible",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty ViewDetailsVisibleProperty =
			BindableProperty.Create(
				"ViewDetailsVisible",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// Command properties hold an ICommand and default to null, so a view with nothing bound
		/// has no command to run.
		/// </summary>
		public static readonly BindableProperty ViewDetailsCommandProperty =
			BindableProperty.Create(
				"ViewDetailsCommand",
				typeof(ICommand),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty IsHomeLocationProperty =
			BindableProperty.Create(
				"IsHomeLocation",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty IsComingSoonProperty =
			BindableProperty.Create(
				"IsComingSoon",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// Unlike most flags here, this one defaults to true, so the fixed-size setting applies
		/// unless it is explicitly set to false.
		/// </summary>
		public static readonly BindableProperty HasFixedSizeProperty =
			BindableProperty.Create(
				"HasFixedSize",
				typeof(bool),
				typeof(CentreView),
				true,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty TapCommandProperty =
			BindableProperty.Create(
				"TapCommand",
				typeof(ICommand),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty IsProvisionalProperty =
			BindableProperty.Create(
				"IsProvisional",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// Also defaults to true, so the centre image flag starts on without a binding.
		/// </summary>
		public static readonly BindableProperty IsCentreImageVisibleProperty =
			BindableProperty.Create(
				"IsCentreImageVisible",
				typeof(bool),
				typeof(CentreView),
				true,
				BindingMode.TwoWay,
				null);

		public static readonly BindableProperty ChangeFavoriteStatusCommandProperty =
			BindableProperty.Create(
				"ChangeFavoriteStatusCommand",
				typeof(ICommand),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// The argument list stops at the binding mode, leaving validation and change callbacks
		/// unset, which is the same as the explicit nulls used elsewhere.
		/// </summary>
		public static readonly BindableProperty IsFavouriteProperty =
			BindableProperty.Create(
				"IsFavourite",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay);

		public static readonly BindableProperty ShowFavouriteProperty =
			BindableProperty.Create(
				"ShowFavourite",
				typeof(bool),
				typeof(CentreView),
				false,
				BindingMode.TwoWay);

		/// <summary>
		/// The default is the int literal 0 so that it matches the declared int type.
		/// OnPeekAreaPaddingPropertyChanged runs when the value changes, for example from 0 to 16.
		/// </summary>
		public static readonly BindableProperty PeekAreaPaddingProperty =
			BindableProperty.Create(
				"PeekAreaPadding",
				typeof(int),
				typeof(CentreView),
				0,
				BindingMode.TwoWay,
				null,
				OnPeekAreaPaddingPropertyChanged);

		public static readonly BindableProperty DistanceTapCommandProperty =
			BindableProperty.Create(
				"DistanceTapCommand",
				typeof(ICommand),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// Location holds a CentreLocation object, separate from Address and DistanceFromSearch,
		/// and starts as null.
		/// </summary>
		public static readonly BindableProperty LocationProperty =
			BindableProperty.Create(
				"Location",
				typeof(CentreLocation),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);

		/// <summary>
		/// Brand is a plain string kept apart from BrandLogo, so the two can be set independently.
		/// </summary>
		public static readonly BindableProperty BrandProperty =
			BindableProperty.Create(
				"Brand",
				typeof(string),
				typeof(CentreView),
				null,
				BindingMode.TwoWay,
				null);
	}
}
