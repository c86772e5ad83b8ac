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
        CustomInstructions = WarmTransfer
    }
}
