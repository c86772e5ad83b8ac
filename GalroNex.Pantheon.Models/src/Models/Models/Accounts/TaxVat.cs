/*
 * Holds a tax or VAT number and whether it is opted out.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts;

public sealed class TaxVat
{
    public string Number { get; set; }
    public bool IsOptedOut { get; set; }
}
