/*
 * Converts booking and room-availability data between API DTOs and the app's models: availability
 * queries go out as DTOs, while inventory info, its availability slots and meeting-room
 * eligibility come back as models. ToAvailableInventoryInfos maps each item through
 * ToAvailableInventoryInfo, which in turn calls ToAvailabilityInfos for the item's slots. Null
 * single objects map to null and null sequences to empty ones.
 */
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using InventoryAvailability = GalroNex.Pantheon.Models.Models.Booking.InventoryAvailability;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class ReservationMapper
    {
        public static InventoryAvailabilityDto ToInventoryAvailabilityDto(this InventoryAvailability model)
        {
            // Only the time range and inventory type are sent.
            return model == null
                ? null
                : new InventoryAvailabilityDto()
                {
                    From = model.From,
                    To = model.To,
                    InventoryTypeId = model.InventoryTypeId
                };
        }

        public static AvailableInventoryInfo ToAvailableInventoryInfo(this AvailableInventoryInfoDto dto)
        {
            // Nested values go through their own converters: a null Availabilities becomes an
            // empty sequence, and the two prices and the room configuration pass through ToPrice
            // and ToIdNamePair; every other property is copied unchanged.
            return dto == null
                ? null
                : new AvailableInventoryInfo
                {
                    Availabilities = dto.Availabilities.ToAvailabilityInfos(),
                    Capacity = dto.Capacity,
                    CentreNumber = dto.CentreNumber,
                    CountryIsoCode = dto.CountryIsoCode,
                    DiscountPercentage = dto.DiscountPercentage,
                    InventoryConfigurationTypeId = dto.InventoryConfigurationTypeId,
                    InventoryId = dto.InventoryId,
                    InventoryName = dto.InventoryName,
                    IsCommunityMeetingRoom = dto.IsCommunityMeetingRoom,
                    IsPrePaidVisit = dto.IsPrePaidVisit,
                    LocalPrice = dto.LocalPrice.ToPrice(),
                    Location = dto.Location,
                    Price = dto.Price.ToPrice(),
                    ProductVariantId = dto.ProductVariantId,
                    RoomConfiguration = dto.RoomConfiguration.ToIdNamePair(),
                    RoomTypeId = dto.RoomTypeId,
                    IsVcSuitable = dto.IsVcSuitable
                };
        }
        
        public static System.Collections.Generic.IEnumerable<AvailableInventoryInfo> ToAvailableInventoryInfos(
            this System.Collections.Generic.IEnumerable<AvailableInventoryInfoDto> dtos)
        {
            // Select is deferred, so nothing is mapped until the result is enumerated, each
            // enumeration builds new model objects, and a null element yields a null item.
            return dtos == null
                ? Enumerable.Empty<AvailableInventoryInfo>()
                : dtos.Select(a => a.ToAvailableInventoryInfo());
        }
        
        public static System.Collections.Generic.IEnumerable<AvailabilityInfo> ToAvailabilityInfos(
            this System.Collections.Generic.IEnumerable<AvailabilityInfoDto> dtos)
        {
            // Also deferred; the one rename is the DTO's SaleStatusId, which lands in
            // SalesStatusId. For example, a DTO list of three slots yields three AvailabilityInfo
            // items in the same order.
            return dtos == null
                ? Enumerable.Empty<AvailabilityInfo>()
                : dtos.Select(a => new AvailabilityInfo
                {
                    EndSaleTypeId = a.EndSaleTypeId,
                    From = a.From,
                    IsAvailable = a.IsAvailable,
                    IsOpen = a.IsOpen,
                    SalesStatusId = a.SaleStatusId,
                    To = a.To,
                    UnavailableReason = a.UnavailableReason
                });
        }

        public static CmrEligibility ToCmrEligibility(this CmrEligibilityDto dto)
        {
            // Copies the booking id and both community meeting room flags unchanged.
            return dto == null
                ? null
                : new CmrEligibility()
                {
                    BookingId = dto.BookingId,
                    CanBookCommunityMeetingRoom = dto.CanBookCommunityMeetingRoom,
                    ShowCommunityMeetingRoom = dto.ShowCommunityMeetingRoom
                };
        }
    }
}
