using System;

using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
/// <summary>
/// There are subtle differences between front-end DTO <see cref="SlotRequestDto"/>
/// backend DTO <see cref="MakeTemporaryReservationRequestDto"/> 
/// </summary>
public sealed class MakeTemporaryReservationRequestDto
{
    /// <summary>
    /// The value fields here always serialize, so an unset value is sent as zero or
    /// DateTime.MinValue.
    /// </summary>
    public int CentreNumber { get; set; } //not nullable

    /// <summary>
    /// Is SlotId for for RM's and KeyCode for WD's
    /// </summary>
    public int? InventoryId { get; set; } //can be 0 for use by Translator (don't use unless you really have to)

    public int WorkspaceTypeId { get; set; } //not nullable

    public int? RoomConfigurationId { get; set; }

    public int NumberOfPeople { get; set; } //not nullable

    /// <summary>
    /// backend expects entire valid date range ex: 2023-07-28T09:00:00.000Z
    /// </summary>
    public DateTime From { get; set; } //not nullable

    /// <summary>
    /// backend expects entire valid date range ex: 2023-07-28T09:20:00.000Z
    /// </summary>
    public DateTime To { get; set; } //not nullable

    /// <summary>
    /// Left out of the JSON when null, so the back end only sees a token when one was set.
    /// </summary>
    [JsonProperty("spacePriceRefToken", NullValueHandling = NullValueHandling.Ignore)]
    public string SpacePriceRefToken { get; set; }

    /// <summary>
    /// Plain bool here, unlike the nullable flag on ConfirmTemporaryReservationRequestDto, so false
    /// is always sent.
    /// </summary>
    public bool IsCommunityMeetingRoom { get; set; }

    /// <summary>
    /// Left out of the JSON when null, which keeps an unset booking id apart from zero.
    /// </summary>
    [JsonProperty("bookingId", NullValueHandling = NullValueHandling.Ignore)]
    public int? BookingId { get; set; }
}
