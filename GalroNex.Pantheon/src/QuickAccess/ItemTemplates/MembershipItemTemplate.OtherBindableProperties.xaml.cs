/*
 * Registers the bindable properties through which Xamarin.Forms data binding gives this Grid-based
 * membership template its brand, contact, number, type, expiry, commands and padding. Each is a
 * static field created once for the type, and nameof ties it to the instance property of the same
 * name. Two of them, the membership number and the peek-area padding, also name a callback that
 * runs when their value changes.
 */
using GalroNex.Pantheon.Common.UI;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess.ItemTemplates
{
    public partial class MembershipItemTemplate : Grid
    {
        /// <summary>
        /// Like the other string properties here, the logo defaults to null until a binding
        /// supplies a value.
        /// </summary>
        public static readonly BindableProperty BrandLogoProperty =
            BindableProperty.Create(nameof(BrandLogo), typeof(string), typeof(MembershipItemTemplate), default(string));

        public static readonly BindableProperty ContactNameProperty =
            BindableProperty.Create(nameof(ContactName), typeof(string), typeof(MembershipItemTemplate), default(string));

        /// <summary>
        /// The full-argument overload is used to attach OnMembershipNumberPropertyChanged, which
        /// Xamarin.Forms calls with the old and new values whenever the number changes after
        /// creation.
        /// </summary>
        public static readonly BindableProperty MembershipNumberProperty = BindableProperty.Create(
            propertyName: nameof(MembershipNumber),
            returnType: typeof(string),
            declaringType: typeof(MembershipItemTemplate),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: OnMembershipNumberPropertyChanged,
            propertyChanging: null,
            coerceValue: null,
            defaultValueCreator: null);

        public static readonly BindableProperty MembershipTypeProperty =
            BindableProperty.Create(nameof(MembershipType), typeof(string), typeof(MembershipItemTemplate), default(string));

        public static readonly BindableProperty MembershipTypeNameProperty =
            BindableProperty.Create(nameof(MembershipTypeName), typeof(string), typeof(MembershipItemTemplate), default(string));

        public static readonly BindableProperty MembershipExpiryProperty =
            BindableProperty.Create(nameof(MembershipExpiry), typeof(string), typeof(MembershipItemTemplate), default(string));

        /// <summary>
        /// Starts as false, so a membership counts as limited unless a binding sets it.
        /// </summary>
        public static readonly BindableProperty IsUnlimitedProperty =
            BindableProperty.Create(nameof(IsUnlimited), typeof(bool), typeof(MembershipItemTemplate), false);

        /// <summary>
        /// default(string) is null, so the command starts unset, and any value given later must
        /// still be an ICommand.
        /// </summary>
        public static readonly BindableProperty InformationCommandProperty =
            BindableProperty.Create(nameof(InformationCommand), typeof(ICommand), typeof(MembershipItemTemplate), default(string));
        
        public static readonly BindableProperty RevealQRCommandProperty =
            BindableProperty.Create(nameof(RevealQRCommand), typeof(ICommand), typeof(MembershipItemTemplate), default(string));

        /// <summary>
        /// An int that starts at 0; each change to it runs OnPeekAreaPaddingPropertyChanged.
        /// </summary>
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(
            propertyName: nameof(PeekAreaPadding),
            returnType: typeof(int),
            declaringType: typeof(MembershipItemTemplate),
            defaultValue: 0,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: OnPeekAreaPaddingPropertyChanged,
            propertyChanging: null,
            coerceValue: null,
            defaultValueCreator: null);

        public static readonly BindableProperty BrandProperty =
            BindableProperty.Create(nameof(Brand), typeof(string), typeof(MembershipItemTemplate), default(string));

        /// <summary>
        /// default(int) makes the id 0 until a binding sets it.
        /// </summary>
        public static readonly BindableProperty ClassificationIdProperty =
            BindableProperty.Create(nameof(ClassificationId), typeof(int), typeof(MembershipItemTemplate), default(int));
    }
}
