namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    /// <summary>
    /// Visible = 0 by implicit numbering. The three values control whether the frequency is shown,
    /// hidden, or hidden with a message.
    /// </summary>
    public enum InvoiceFrequencyVisibilityDto
    {
        /// <summary>
        /// Invoice frequency is visible and can be updated
        /// </summary>
        Visible,

        /// <summary>
        /// Invoice frequency is hidden
        /// </summary>
        Hidden,

        /// <summary>
        /// Invoice frequency is hidden and show message that it cannot be changed
        /// </summary>
        HiddenAndShowMessage
    }
}
