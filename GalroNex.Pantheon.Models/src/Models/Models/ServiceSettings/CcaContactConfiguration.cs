using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;

#nullable enable

namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    /// <summary>
    /// Observable contact entry, so bound views refresh when the properties that use SetProperty
    /// change. The other properties raise no change notification.
    /// </summary>
    public sealed class CcaContactConfiguration : ObservableObject
    {
        private bool _phoneNumberType;
        private string? _jobTitle;
        private AnswerModeType _answerMode;
        private bool _isCustomInstructionVoicemail;
        private Country? _phoneCountry;
        /// <summary>
        /// Starts non-null, so a new contact can be validated before any number is entered.
        /// </summary>
        private Validatable<string> _phoneNumber = new Validatable<string>();
        private List<ActionMenuItem>? _menuItems;

        /// <summary>
        /// The unique Identifier for this configuration.
        /// </summary>
        public string? Id { get; set; }

        /// <summary>
        /// The Identifier of the member contact in MDB.
        /// </summary>
        public string? ContactId { get; set; }

        /// <summary>
        /// Initialised so the comparer can read the name parts without a null check.
        /// </summary>
        public PersonalName PersonalName { get; set; } = new PersonalName();

        public string? EmailAddress { get; set; }

        public PhoneNumber? PrimaryPhoneNumber { get; set; }

        /// <summary>
        /// For warm transfer.
        /// </summary>
        public string? JobTitle
        {
            get => _jobTitle;
            set => SetProperty(ref _jobTitle, value);
        }

        /// <summary>
        /// Indicates whether the type of phone number is mobile, false indicates office.
        /// <para>If false outout, you can use the <see cref="PhoneNumber"/> directly.</para>
        /// </summary>
        public bool IsMobilePhoneType
        {
            get => _phoneNumberType;
            set => SetProperty(ref _phoneNumberType, value);
        }

        /// <summary>
        /// The user chosen country associated with the <see cref="PhoneNumber"/>
        /// </summary>
        public Country? PhoneCountry
        {
            get => _phoneCountry;
            set => SetProperty(ref _phoneCountry, value);
        }

        /// <summary>
        /// Ensure to combine the <see cref="PhoneNumber"/> string with <see cref="PhoneCountry"/>'s <see cref="Country.IndirectDialingCode"/> to direct dial the contact.
        /// </summary>
        /// <remarks>
        /// Ensure that you use the <see cref="PhoneNumber"/> and do not confuse with <see cref="PrimaryPhoneNumber"/>.
        /// </remarks>
        [JsonIgnore]
        public Validatable<string>? PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public AnswerModeType AnswerMode
        {
            get => _answerMode;
            set => SetProperty(ref _answerMode, value);
        }

        /// <summary>
        /// Computed from AnswerMode, and changing AnswerMode raises no notification for it.
        /// </summary>
        public bool IsNotVoicemail => AnswerMode != AnswerModeType.SendToVoicemail;

        /// <summary>
        /// True if opted to allow the contact to type a voicemail message.
        /// </summary>
        public bool IsCustomInstructionVoicemail
        {
            get => _isCustomInstructionVoicemail;
            set => SetProperty(ref _isCustomInstructionVoicemail, value);
        }

        /// <summary>
        /// Optional but if not supplied, default activation menu options will be provided.
        /// </summary>
        [JsonIgnore]
        public List<ActionMenuItem>? MenuItems
        {
            get => _menuItems;
            set => SetProperty(ref _menuItems, value);
        }

        /// <summary>
        /// View-only expansion flag. It is not serialised and raises no change notification.
        /// </summary>
        [JsonIgnore]
        public bool IsExpanded { get; set; }
    }
}
