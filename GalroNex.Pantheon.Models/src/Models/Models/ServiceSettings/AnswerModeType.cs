using System.ComponentModel;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    public enum AnswerModeType
    {
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.COLD_TRANSFER")]
        ColdTransfer,
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.WARM_TRANSFER")]
        WarmTransfer,
        /// <summary>
        /// The key ends in DIRECTLY_VOICEMAIL, which does not follow the member name
        /// SendToVoicemail.
        /// </summary>
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.DIRECTLY_VOICEMAIL")]
        SendToVoicemail,
        /// <summary>
        /// Custom instructions (voicemail or email when the customer is unavailable) apply to the warm transfer.
        /// </summary>
        CustomInstructions = WarmTransfer,
        /// <summary>
        /// The contact settings' names: Auto is the cold transfer, Manual the warm one, Message
        /// straight to voicemail; each carries its member's key, so the picker reads the same.
        /// </summary>
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.COLD_TRANSFER")]
        Auto = ColdTransfer,
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.WARM_TRANSFER")]
        Manual = WarmTransfer,
        [Description("ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.DIRECTLY_VOICEMAIL")]
        Message = SendToVoicemail
    }
}
