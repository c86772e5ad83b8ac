/*
 * An account model whose Name raises change notification through ObservableObject.SetProperty. Id
 * and the auto-properties do not notify. Billing address, phone numbers, extended data and fiscal
 * status are held as nested objects.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class Account : ObservableObject
{
    #region Fields

    private string? name;
    private string? id;

    #endregion

    #region Properties

    public string? Id
    {
        get => id;
        set => id = value;
    }

    public string? Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public Common.Address? BillingAddress { get; set; }

    public Common.PhoneNumber? PrimaryPhoneNumber { get; set; }

    public Common.PhoneNumber? SecondaryPhoneNumber { get; set; }

    public List<Common.ExtendedData>? ExtendedData { get; set; }

    public string? TaxVatNumber { get; set; }

    public string? TimeStamp { get; set; }

    public bool IsBlocked { get; set; }

    public bool IsSuspended { get; set; }

    public FiscalStatusInfo? FiscalStatus { get; set; }

    /// <summary>
    /// This reports only the blocked and suspended flags, one per line, with labels from the app
    /// resources. For example, IsBlocked true gives a line ending in ": True".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.AppendLine($"{Resources.AppResources.Blocked}: {IsBlocked}");
        sb.AppendLine($"{Resources.AppResources.Suspended}: {IsSuspended}");
        return sb.ToString();
    }

    #endregion
}
