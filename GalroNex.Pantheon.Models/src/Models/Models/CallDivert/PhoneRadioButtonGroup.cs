/*
 * Holds a single CallDivertPhoneType choice behind six bindable flags, one per radio button. Each
 * flag reads true only while PhoneType equals its type. Setting a flag to true moves PhoneType to
 * that type. Either path raises a change notification for one flag only, so bound views learn of
 * other flags' changes only if they re-read them. PhoneType itself has a private setter and raises
 * no notification.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.CallDivert
{
    /// <summary> Radio button group </summary>
    public sealed class PhoneRadioButtonGroup : ObservableObject
    {
        public PhoneRadioButtonGroup()
        {
            // Starting at NoCallDivert makes IsNoneSelected the one flag that reads true before
            // any setter or SetPhoneType call.
            PhoneType = CallDivertPhoneType.NoCallDivert;
        }

        /// <summary>
        /// Gets or sets the phone type
        /// </summary>
        /// <value>The type of the phone.</value>
        public CallDivertPhoneType PhoneType { get; private set; }

        #region Methods

        /// <summary>
        /// All six flags follow this pattern. Setting false leaves PhoneType as it was but still
        /// notifies. Setting true switches PhoneType without notifying the flag that was true
        /// before. For example, going from Mobile via IsHomeSelected = true notifies only
        /// IsHomeSelected.
        /// </summary>
        public bool IsNoneSelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.NoCallDivert;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.NoCallDivert;

                OnPropertyChanged(nameof(IsNoneSelected));
            }
        }

        public bool IsMobileSelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.Mobile;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.Mobile;

                OnPropertyChanged(nameof(IsMobileSelected));
            }
        }

        public bool IsHomeSelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.Home;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.Home;

                OnPropertyChanged(nameof(IsHomeSelected));
            }
        }

        public bool IsOtherSelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.Other;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.Other;

                OnPropertyChanged(nameof(IsOtherSelected));
            }
        }

        public bool IsEmergencySelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.Emergency;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.Emergency;

                OnPropertyChanged(nameof(IsEmergencySelected));
            }
        }

        public bool IsVoicemailSelected
        {
            get
            {
                return PhoneType == CallDivertPhoneType.Voicemail;
            }

            set
            {
                if (value)
                    PhoneType = CallDivertPhoneType.Voicemail;

                OnPropertyChanged(nameof(IsVoicemailSelected));
            }
        }

        /// <summary>
        /// Set a phone type
        /// </summary>
        /// <param name="phoneType">Is to be passed in when the EditPage first loads to set up the radio checkboxes.</param>
        public void SetPhoneType(CallDivertPhoneType phoneType)
        {
            // PhoneType is written before the switch, so the notified flag already reads true when
            // the change is raised.
            PhoneType = phoneType;
            // Only the flag matching the new type is notified, not the one for the old type. A
            // value outside these six cases still updates PhoneType but raises nothing.
            switch (phoneType)
            {
                case CallDivertPhoneType.NoCallDivert:
                    OnPropertyChanged(nameof(IsNoneSelected));
                    break;
                case CallDivertPhoneType.Mobile:
                    OnPropertyChanged(nameof(IsMobileSelected));
                    break;
                case CallDivertPhoneType.Home:
                    OnPropertyChanged(nameof(IsHomeSelected));
                    break;
                case CallDivertPhoneType.Other:
                    OnPropertyChanged(nameof(IsOtherSelected));
                    break;
                case CallDivertPhoneType.Emergency:
                    OnPropertyChanged(nameof(IsEmergencySelected));
                    break;
                case CallDivertPhoneType.Voicemail:
                    OnPropertyChanged(nameof(IsVoicemailSelected));
                    break;
            }
        }

        #endregion Methods
    }
}
