namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings
{
    /// <summary>
    /// Values for answer mode to be used in redirect service configuration
    /// </summary>
    public enum AnswerModeTypeDto
    {
        /// <summary>
        /// Defines Cold transfer answer mode
        /// </summary>
        ColdTransfer = 0,

        /// <summary>
        /// Defines warm transfer answer mode
        /// </summary>
        WarmTransfer = 1,

        /// <summary>
        /// Defines send to voicemail answer mode
        /// </summary>
        SendToVoicemail = 2
    }
}
