namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

using GalroNex.Pantheon.Models.Models.Invoices;

/// <summary>
/// Represents details of an outstanding invoice that is yet to be paid.
/// </summary>
public sealed class OutstandingInvoice
{
    /// <summary>
    /// Gets or sets the centre transaction number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int centreNumber;

    /// <summary>
    /// Gets or sets the ISO code of the centre's country.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? countryIsoCode;

    /// <summary>
    /// Gets or sets the centre transaction number.
    /// </summary>
    public int CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }

    /// <summary>
    /// Gets or sets the ISO code of the centre's country.
    /// </summary>
    public string? CountryIsoCode { get => this.countryIsoCode; set => this.countryIsoCode = value; }
}
