/*
 * Contact types numbered implicitly 1 to 6; AccountsPayablePrimary equals InvoicePrimary (4), and
 * AccountsPayableSecondary equals AccountsPayable (5).
 */
namespace GalroNex.Pantheon.Models.Models.Contacts
{
    public enum ContactType
    {
        Primary = 1,
        Secondary,
        InvoiceAdditional,
        InvoicePrimary,
        AccountsPayable,
        ITContact,
        AccountsPayablePrimary = InvoicePrimary,
        AccountsPayableSecondary = AccountsPayable
    }
}
