namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings
{
    /// <summary>
    /// Explicit values 0 and 1 keep the numbers stable if members are reordered.
    /// </summary>
    public enum CustomInstructionTypeDto
    {
        /// <summary>
        /// Defines unavailable with email redirect service configuration
        /// </summary>
        CustomerUnavailable_SendEmail = 0,

        /// <summary>
        /// Defines unavailable with voicemail redirect service configuration
        /// </summary>
        CustomerUnavailable_TransferCallsToVoicemail = 1,

        /// <summary>
        /// The mappers' name for the voicemail redirect; declared after it, so the name sent stays CustomerUnavailable_TransferCallsToVoicemail.
        /// </summary>
        Voicemail = CustomerUnavailable_TransferCallsToVoicemail,

        /// <summary>
        /// The mappers' name for the e-mail redirect (the other custom instruction); declared after it, so the name sent stays CustomerUnavailable_SendEmail.
        /// </summary>
        Dialog = CustomerUnavailable_SendEmail
    }
}
