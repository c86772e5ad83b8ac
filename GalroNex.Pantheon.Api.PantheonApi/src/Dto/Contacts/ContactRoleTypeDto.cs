/*
 * Contact roles are numbered 1 to 6, so the default value 0 names none of them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts
{
    public enum ContactRoleTypeDto
    {
        Primary = 1,
        InvoiceSecondary = 2,
        InvoiceAdditional = 3,
        InvoicePrimary = 4,
        AccountsPayable = 5,
        IT=6
    }
}
