/*
 * Declares the bindable properties of a Grid-based membership template, each created with two-way
 * binding as its default mode so that a value changed inside the control can flow back to the
 * bound source. Two of them, the membership number and the peek area padding, also register
 * callbacks that run whenever their value changes.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
	public partial class MembershipItemTemplate : Grid
	{
		/// <summary>
		/// The string properties pass no default value, so they start as null until a binding or
		/// setter supplies one.
		/// </summary>
		public static readonly BindableProperty BrandLogoProperty = BindableProperty.Create(nameof(BrandLogo), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		public static readonly BindableProperty ContactNameProperty = BindableProperty.Create(nameof(ContactName), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// OnMembershipNumberPropertyChanged receives the old and new values each time
		/// MembershipNumber actually changes; assigning the same value again does not call it.
		/// </summary>
		public static readonly BindableProperty MembershipNumberProperty = BindableProperty.Create(nameof(MembershipNumber), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnMembershipNumberPropertyChanged);

		public static readonly BindableProperty MembershipTypeProperty = BindableProperty.Create(nameof(MembershipType), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		public static readonly BindableProperty MembershipTypeNameProperty = BindableProperty.Create(nameof(MembershipTypeName), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		public static readonly BindableProperty MembershipExpiryProperty = BindableProperty.Create(nameof(MembershipExpiry), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// Defaults to false, passed positionally just before the binding mode.
		/// </summary>
		public static readonly BindableProperty IsUnlimitedProperty = BindableProperty.Create(nameof(IsUnlimited), typeof(bool), typeof(MembershipItemTemplate), false, BindingMode.TwoWay);

		public static readonly BindableProperty InformationCommandProperty = BindableProperty.Create(nameof(InformationCommand), typeof(ICommand), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		public static readonly BindableProperty RevealQRCommandProperty = BindableProperty.Create(nameof(RevealQRCommand), typeof(ICommand), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// Starts at 0, so OnPeekAreaPaddingPropertyChanged first runs only when a different
		/// padding is assigned.
		/// </summary>
		public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(nameof(PeekAreaPadding), typeof(int), typeof(MembershipItemTemplate), 0, BindingMode.TwoWay, propertyChanged: OnPeekAreaPaddingPropertyChanged);

		public static readonly BindableProperty BrandProperty = BindableProperty.Create(nameof(Brand), typeof(string), typeof(MembershipItemTemplate), defaultBindingMode: BindingMode.TwoWay);
	}
}
