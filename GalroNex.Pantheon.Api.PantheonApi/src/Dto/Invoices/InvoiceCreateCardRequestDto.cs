namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;

using Accounts.BillingAndPayments;
using Newtonsoft.Json;

/// <summary>
/// Value group object that makes up part of a POST payment method request
/// </summary>
public sealed record InvoiceCreateCardRequestDto
{
    public string? ReturnUrl { get; set; }

    public string? ExpiryUrl { get; set; }

    public string? ErrorUrl { get; set; }

    /// <summary>
    /// Sent as the enum member name rather than its number, so renaming a PaymentProviderTypeDto
    /// member changes what goes over the wire.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public PaymentProviderTypeDto PaymentProviderType { get; set; }

    public CardBillingAddressInfoDto? BillingAddressInfo { get; set; }

    public bool IsSingleUseCard { get; set; }
}
