/*
 * Card view for one team member that holds its photo URL, name, initials, tap command and image
 * height as bindable properties so they can be set or bound from outside. Two change callbacks
 * keep related state in step: a new PhotoUrl toggles AreInitialsVisible, and a new ImageHeight
 * sets the ImageFrame corner radius to half the height. ImageFrame is only touched in a callback,
 * which runs after InitializeComponent.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamMemberCard : Grid
    {
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
            "TapCommand", typeof(ICommand), typeof(TeamMemberCard), null, BindingMode.OneWay);

        public static readonly BindableProperty PhotoUrlProperty = BindableProperty.Create(
            "PhotoUrl", typeof(string), typeof(TeamMemberCard), null, BindingMode.OneWay, null, OnPhotoUrlPropertyChanged);

        public static readonly BindableProperty FullNameProperty = BindableProperty.Create(
            "FullName", typeof(string), typeof(TeamMemberCard), null, BindingMode.OneWay);

        public static readonly BindableProperty InitialsProperty = BindableProperty.Create(
            "Initials", typeof(string), typeof(TeamMemberCard), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to true, so the initials show until a PhotoUrl value arrives.
        /// </summary>
        public static readonly BindableProperty AreInitialsVisibleProperty = BindableProperty.Create(
            "AreInitialsVisible", typeof(bool), typeof(TeamMemberCard), true, BindingMode.OneWay);

        /// <summary>
        /// Xamarin.Forms fires the change callback only when the value changes, so the default 76
        /// never reaches OnImageHeightPropertyChanged and leaves ImageFrame's radius as it is.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(
            "ImageHeight", typeof(double), typeof(TeamMemberCard), 76d, BindingMode.OneWay, null, OnImageHeightPropertyChanged);

        public TeamMemberCard()
        {
            InitializeComponent();
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public string PhotoUrl
        {
            get => (string)GetValue(PhotoUrlProperty);
            set => SetValue(PhotoUrlProperty, value);
        }

        public string FullName
        {
            get => (string)GetValue(FullNameProperty);
            set => SetValue(FullNameProperty, value);
        }

        public string Initials
        {
            get => (string)GetValue(InitialsProperty);
            set => SetValue(InitialsProperty, value);
        }

        public bool AreInitialsVisible
        {
            get => (bool)GetValue(AreInitialsVisibleProperty);
            set => SetValue(AreInitialsVisibleProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        static void OnPhotoUrlPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static and shared, so the cast both checks the sender and gives
            // access to its instance members.
            if (bindable is TeamMemberCard card)
            {
                // A null or empty PhotoUrl shows the initials again; any other URL hides them.
                if (newValue is string photoUrl)
                {
                    card.AreInitialsVisible = string.IsNullOrEmpty(photoUrl);
                }
                else if (newValue == null)
                {
                    // Setting PhotoUrl back to null arrives here rather than in the string branch,
                    // since null fails the is-string pattern.
                    card.AreInitialsVisible = true;
                }
            }
        }

        static void OnImageHeightPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamMemberCard card)
            {
                // Half the height rounds the frame into a circle: 76 gives 38, and 75 gives 37.5,
                // which the int cast truncates to 37.
                card.ImageFrame.CornerRadius = (int)(card.ImageHeight / 2);
            }
        }
    }
}
