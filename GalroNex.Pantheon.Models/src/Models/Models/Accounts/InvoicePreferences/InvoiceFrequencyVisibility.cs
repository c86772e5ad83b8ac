/*
 * Whether the invoice frequency is visible, hidden, or hidden with a message.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    public enum InvoiceFrequencyVisibility
    {
        Visible = 0,
        Hidden = 1,
        HiddenAndShowMessage = 2
    }
}
