/*
 * Request body for confirming temporary slot reservations. It carries the reservations, the
 * billing and host contact ids, the payment method, and free-text notes for the booking. Payment
 * method id, notes, purchase order reference and centre notes are left out of the JSON when null.
 * The payment method type is written as an enum name.
 */
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
public sealed class ConfirmTemporaryReservationRequestDto
{
    public IEnumerable<SlotReservationDto> Reservations { get; set; }

    public string BillingContactId { get; set; } // Rest endpoint only reveals ContactId

    public string HostContactId { get; set; } // Rest endpoint only reveals ContactId

    [JsonProperty("paymentMethodId", NullValueHandling = NullValueHandling.Ignore)]
    public string PaymentMethodId { get; set; }

    /// <summary>
    /// The true argument asks Newtonsoft's converter for camelCase enum names rather than numeric
    /// values.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter), true)]
    public PaymentMethodTypeDto PaymentMethodTypeId { get; set; }

    [JsonProperty("notes", NullValueHandling = NullValueHandling.Ignore)]
    public string Notes { get; set; }

    [JsonProperty("purchaseOrderReference", NullValueHandling = NullValueHandling.Ignore)]
    public string PurchaseOrderReference { get; set; }

    public bool? IsCommunityMeetingRoom { get; set; }

    [JsonProperty("centreNotes", NullValueHandling = NullValueHandling.Ignore)]
    public string CentreNotes { get; set; }
}
