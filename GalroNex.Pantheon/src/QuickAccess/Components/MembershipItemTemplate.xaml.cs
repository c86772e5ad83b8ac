using System;
using System.Windows.Input;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class MembershipItemTemplate : Grid
    {
        #region private variables

        /// <summary>
        /// Last membership number the font was sized for. It is set only after a non-empty number
        /// passes the checks, and never cleared. So the same number arriving again, even at a new
        /// width, does not resize.
        /// </summary>
        private string _currentDisplayedMembershipNumber;

        #endregion

        #region bindable properties

        public static readonly BindableProperty BrandLogoProperty =
            BindableProperty.Create("BrandLogo", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);

        public static readonly BindableProperty ContactNameProperty =
            BindableProperty.Create("ContactName", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);

        /// <summary>
        /// Only this property and PeekAreaPadding react to changes. The others are read by the XAML
        /// bindings alone.
        /// </summary>
        public static readonly BindableProperty MembershipNumberProperty =
            BindableProperty.Create("MembershipNumber", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: OnMembershipNumberPropertyChanged);

        public static readonly BindableProperty MembershipTypeProperty =
            BindableProperty.Create("MembershipType", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);

        public static readonly BindableProperty MembershipTypeNameProperty =
            BindableProperty.Create("MembershipTypeName", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);

        public static readonly BindableProperty MembershipExpiryProperty =
            BindableProperty.Create("MembershipExpiry", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);

        public static readonly BindableProperty IsUnlimitedProperty =
            BindableProperty.Create("IsUnlimited", typeof(bool), typeof(MembershipItemTemplate), default(bool), propertyChanged: null);

        /// <summary>
        /// TwoWay, like RevealQRCommand, so a command assigned on the card also flows back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty InformationCommandProperty =
            BindableProperty.Create("InformationCommand", typeof(ICommand), typeof(MembershipItemTemplate), default(ICommand), BindingMode.TwoWay);

        public static readonly BindableProperty RevealQRCommandProperty =
            BindableProperty.Create("RevealQRCommand", typeof(ICommand), typeof(MembershipItemTemplate), default(ICommand), BindingMode.TwoWay);

        public static readonly BindableProperty PeekAreaPaddingProperty =
            BindableProperty.Create(nameof(PeekAreaPadding), typeof(int), typeof(MembershipItemTemplate), default(int), propertyChanged: OnPeekAreaPaddingPropertyChanged);

        public static readonly BindableProperty BrandProperty =
            BindableProperty.Create("Brand", typeof(string), typeof(MembershipItemTemplate), default(string), propertyChanged: null);
        #endregion

        #region public properties
        public string BrandLogo
        {
            get { return (string)GetValue(BrandLogoProperty); }
            set { SetValue(BrandLogoProperty, value); }
        }

        public string ContactName
        {
            get { return (string)GetValue(ContactNameProperty); }
            set { SetValue(ContactNameProperty, value); }
        }

        public string MembershipNumber
        {
            get { return (string)GetValue(MembershipNumberProperty); }
            set { SetValue(MembershipNumberProperty, value); }
        }

        public string MembershipType
        {
            get { return (string)GetValue(MembershipTypeProperty); }
            set { SetValue(MembershipTypeProperty, value); }
        }

        public string MembershipTypeName
        {
            get { return (string)GetValue(MembershipTypeNameProperty); }
            set { SetValue(MembershipTypeNameProperty, value); }
        }

        public string MembershipExpiry
        {
            get { return (string)GetValue(MembershipExpiryProperty); }
            set { SetValue(MembershipExpiryProperty, value); }
        }

        public bool IsUnlimited
        {
            get { return (bool)GetValue(IsUnlimitedProperty); }
            set { SetValue(IsUnlimitedProperty, value); }
        }

        public ICommand InformationCommand
        {
            get { return (ICommand)GetValue(InformationCommandProperty); }
            set { SetValue(InformationCommandProperty, value); }
        }

        public ICommand RevealQRCommand
        {
            get { return (ICommand)GetValue(RevealQRCommandProperty); }
            set { SetValue(RevealQRCommandProperty, value); }
        }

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
        #endregion

        #region constructors

        public MembershipItemTemplate()
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        // Protected methods

        protected void OnCardNumberSizeChanged(object sender, EventArgs e)
        {
            // Do nothing if the window width is not defined.
            if (membershipItemTemplate.Width <= 0)
                return;

            // Reads the label's Text rather than MembershipNumber, so sizing uses whatever the
            // label shows at the moment this runs.
            string membershipNumber = membershipNumberLabel.Text;

            // Do nothing if the give membership number is null or empty.
            if (string.IsNullOrEmpty(membershipNumber) || _currentDisplayedMembershipNumber == membershipNumber)
                return;

            // Note: This method helps addressing a particular case if it happens to raise twice for the same value of membershipNumber.
            _currentDisplayedMembershipNumber = membershipNumber;

            // Retrieve the entire width of the window.
            double windowWidth = membershipItemTemplate.Width;

            // Calculate the length of the membership number.
            int numberLength = membershipNumberLabel.Text.Length;

            // Initialize the font size of character.
            double characterSize = Math.Round(windowWidth / 34, MidpointRounding.ToEven);

            // Will check if the divisor of the integer `numberLength` by the divide of `windowWidth` by the divide of `characterSize` is higher than one.
            if (Math.Round((numberLength / characterSize), MidpointRounding.ToEven) > 1)
            {
                // `windowWidth` should be divided by `numberLength` to get always a divisor higher/equal than 1 (which we use rounded number).
                characterSize = Math.Round(windowWidth / membershipNumberLabel.Text.Length, MidpointRounding.ToEven);

                // In this case the font size of the card number will be reduced according to the `windowWidth` and `numberLength` value.
                membershipNumberLabel.FontSize = Math.Round(characterSize, MidpointRounding.AwayFromZero) + (2 * DeviceDisplay.MainDisplayInfo.Density);
            }
            else
            {
                // The font size of the card number will have a normal font size because the length of `membershipNumberLabel.Text` fits in the reserved space.
                // This normal font size is 34 `DeviceIndependentUnit`.
                membershipNumberLabel.FontSize = 34;
            }
        }

        // Local methods
        static void OnMembershipNumberPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MembershipItemTemplate descriptivePalette = (MembershipItemTemplate)bindable;

            // The sender and EventArgs are not read by the sizing method. The label is passed only
            // to match the event-handler signature. Worked example: a card width of 340 gives a
            // base character size of Math.Round(340 / 34) = 10. A 16-character number gives 16 /
            // 10 = 1.6, which rounds to 2 and is over 1. The size then becomes Math.Round(340 /
            // 16) = 21, and the font is 21 + 2 × density, for example 27 at density 3. A
            // 12-character number gives 1.2, which rounds to 1, so the font stays at 34.
            descriptivePalette.OnCardNumberSizeChanged(descriptivePalette.membershipNumberLabel, new EventArgs());
        }

        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A non-template bindable yields null here and is ignored rather than throwing.
            var membershipItemTemplate = bindable as MembershipItemTemplate;

            if (membershipItemTemplate != null && newValue is int)
            {
                var intNewValue = (int)newValue;
                // Zero or negative padding leaves WidthRequest as it was; it does not restore a
                // full width set by an earlier positive value. The width comes from the main page
                // when the property changes and is not recalculated if the page is resized later.
                if (intNewValue > 0)
                    membershipItemTemplate.WidthRequest = Application.Current.MainPage.Width - intNewValue;
            }
        }

        #endregion
    }
}
