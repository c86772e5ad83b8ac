/*
 * Converts temporary-reservation data between the app's own models and the API's DTOs in both
 * directions. Outgoing requests (make, confirm, availability check, recurrence slot creation)
 * become DTOs, and incoming DTOs (reservation, slots, confirmation, room type) become models.
 * Every mapper here except ToDto and GetDiscountPercentage returns null for a null input, so
 * chains such as ToTemporaryReservation calling ToTimeSlot, which calls ToRoomType, pass missing
 * parts on as null instead of throwing. All members are static and hold no state, so they can be
 * called in any order.
 */
using System;
using System.Linq;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Core.Extensions.Constants;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;

using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Static extension methods only, so each conversion reads as a call on the source object, for
    /// example request.ToMakeTemporaryReservationRequestDto().
    /// </summary>
    public static class TemporaryReservationMapper
    {
        /// <summary>
        /// Copies the make-reservation fields one to one, and no values are changed or checked. A
        /// null request gives null rather than an empty DTO.
        /// </summary>
        public static MakeTemporaryReservationRequestDto ToMakeTemporaryReservationRequestDto(this MakeTemporaryReservationRequest request)
        {
            if (request == null)
            {
                return null;
            }
            return new MakeTemporaryReservationRequestDto
            {
                CentreNumber = request.CentreNumber,
                InventoryId = request.InventoryId,
                WorkspaceTypeId = request.WorkspaceTypeId,
                RoomConfigurationId = request.RoomConfigurationId,
                NumberOfPeople = request.NumberOfPeople,
                From = request.From,
                To = request.To,
                SpacePriceRefToken = request.SpacePriceRefToken,
                IsCommunityMeetingRoom = request.IsCommunityMeetingRoom,
                BookingId = request.BookingId,
            };
        }

        /// <summary>
        /// Builds the confirm DTO. Slots and their requested services are mapped per item, and
        /// services go through ToServiceReservationDto.
        /// </summary>
        public static ConfirmTemporaryReservationRequestDto ToConfirmTemporaryReservationRequestDto(this ConfirmTemporaryReservationRequest request)
        {
            if (request == null)
            {
                return null;
            }
            // A null Reservations or RequestedServices list stays null rather than becoming empty.
            // PaymentMethodId is sent as a string, so a null id stays null. The payment type goes
            // through ToDto, which casts by numeric value, so the two enums must keep matching
            // values.
            return new ConfirmTemporaryReservationRequestDto
            {
                Reservations = request.Reservations?.Select(d => new SlotReservationDto
                {
                    TemporaryReservationSlotId = d.TemporaryReservationSlotId,
                    RequestedServices = d.RequestedServices?.Select(s => s.ToServiceReservationDto()).ToList()
                }).ToList(),
                BillingContactId = request.BillingContactId,
                PaymentMethodId = request.PaymentMethodId?.ToString(),
                HostContactId = request.HostContactId,
                PaymentMethodTypeId = request.PaymentMethodTypeId.ToDto(),
                Notes = request.Notes,
                PurchaseOrderReference = request.PurchaseOrderReference,
                CentreNotes = request.CentreNotes,
                IsCommunityMeetingRoom = request.IsCommunityMeetingRoom
            };
        }

        /// <summary>
        /// Converts by value: the two enums share their member values.
        /// </summary>
        public static PaymentMethodTypeDto ToDto(this PaymentMethodType paymentMethodType) => (PaymentMethodTypeDto)paymentMethodType;

        /// <summary>
        /// Maps a reservation DTO and its nested parts. Each slot goes through ToTimeSlot, and the
        /// confirmation goes through ToReservationConfirmation, which returns null when the DTO has
        /// none. BannerMessages is copied into a new list, so later changes to the model list do
        /// not touch the DTO.
        /// </summary>
        public static TemporaryReservation ToTemporaryReservation(this TemporaryReservationDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            return new TemporaryReservation()
            {
                Id = dto.Id,
                CentreNumber = dto.CentreNumber,
                IsConfirmed = dto.IsConfirmed,
                Slots = dto.Slots?.Select(d => d.ToTimeSlot()).ToList(),
                CardCentreNumber = dto.CardCentreNumber,
                Confirmation = dto.Confirmation.ToReservationConfirmation(),
                Centre = dto.Centre.ToCentre(),
                BannerMessages = dto.BannerMessages?.ToList()
            };
        }

        /// <summary>
        /// Flattens a slot DTO into a TimeSlot, pulling room details from the nested
        /// InventoryConfigurationDto. When that configuration is null, capacity becomes 0, and the
        /// room name, description, configuration type and product type become null.
        /// </summary>
        public static TimeSlot ToTimeSlot(this SlotDto slotDto)
        {
            if (slotDto is null)
            {
                return null;
            }
            // RoomName and InventoryDescription both take the configuration's Description.
            // RoomTypeName is worked out from the workspace type, the room type id, and the
            // configuration's own RoomConfigurationId (not the slot's). DiscountPercentage depends
            // on the price before tax, so a zero price changes it (see GetDiscountPercentage).
            return new TimeSlot
            {
                Id = slotDto.Id,
                ImageUrl = slotDto.ImageUrl,
                ReservationReference = slotDto.ReservationReference,
                Expiry = slotDto.Expiry,
                WorkspaceTypeId = slotDto.WorkspaceTypeId,
                RoomConfigurationId = slotDto.RoomConfigurationId,
                NumberOfPeople = slotDto.NumberOfPeople,
                RoomType = slotDto.RoomType.ToRoomType(),
                SelectedRoomCapacity = slotDto.InventoryConfigurationDto?.Capacity ?? 0,
                RoomName = slotDto.InventoryConfigurationDto?.Description,
                RoomTypeName = ReservationPlaceAndTypeHelper.GetRoomTypeName(slotDto.WorkspaceTypeId, slotDto.RoomType?.Id, slotDto.InventoryConfigurationDto?.RoomConfigurationId, slotDto.InventoryConfigurationDto?.Capacity ?? 0, null),
                StartTime = slotDto.StartTime,
                EndTime = slotDto.EndTime,
                IsFreeVisit = slotDto.IsFreeVisit,
                IsPrePaidVisit = slotDto.IsPrePaidVisit,
                IsOutOfHours = slotDto.IsOutOfHours,
                IsUnavailable = slotDto.IsUnavailable,
                InventoryId = slotDto.InventoryId,
                InventoryConfigurationTypeId = slotDto.InventoryConfigurationDto?.InventoryConfigurationTypeId,
                InventoryDescription = slotDto.InventoryConfigurationDto?.Description,
                ProductTypeId = slotDto.InventoryConfigurationDto?.ProductTypeId,
                DiscountPercentage = GetDiscountPercentage(slotDto.Price?.AmountExTax, slotDto.DiscountPercentage),
                Price = slotDto.Price?.ToPrice(),
                AvailableServices = slotDto.AvailableServices?.Select(d => d.ToService()).ToList(),
                PriceModifiers = CommonMapper.ToPriceModifiers(slotDto.PriceModifiers),
                IsProvisional = slotDto.IsProvisional
            };
        }

        /// <summary>
        /// Makes a fresh client-side copy of an existing slot. It gets a new random TempId on every
        /// call, and Id is not copied.
        /// </summary>
        public static TimeSlot GetLocalTimeSlot(this TimeSlot slot)
        {
            if (slot is null)
            {
                return null;
            }
            // IsOutOfHours and IsUnavailable are forced to false whatever the source says.
            // RoomType is rebuilt as a new object, so editing the copy's room type leaves the
            // original alone. Price, discount, available services, price modifiers and
            // IsProvisional are not carried over and keep the new object's defaults.
            return new TimeSlot()
            {
                TempId = Guid.NewGuid().ToString(),
                ImageUrl = slot.ImageUrl,
                ReservationReference = slot.ReservationReference,
                Expiry = slot.Expiry,
                WorkspaceTypeId = slot.WorkspaceTypeId,
                RoomConfigurationId = slot.RoomConfigurationId,
                NumberOfPeople = slot.NumberOfPeople,
                RoomType = slot.RoomType != null ? new RoomTypeModel
                {
                    Id = slot.RoomType.Id,
                    Name = slot.RoomType.Name,
                    Description = slot.RoomType.Description,
                    Quality = slot.RoomType.Quality
                } : null,
                StartTime = slot.StartTime,
                EndTime = slot.EndTime,
                IsFreeVisit = slot.IsFreeVisit,
                IsPrePaidVisit = slot.IsPrePaidVisit,
                IsOutOfHours = false,
                IsUnavailable = false,
                InventoryId = slot.InventoryId,
                InventoryConfigurationTypeId = slot.InventoryConfigurationTypeId,
                InventoryDescription = slot.InventoryDescription,
                ProductTypeId = slot.ProductTypeId,
                RoomName = slot.RoomName,
                RoomTypeName = slot.RoomTypeName,
                SelectedRoomCapacity = slot.SelectedRoomCapacity,
            };
        }

        /// <summary>
        /// Maps the confirmation. Each booking keeps only its id and its two references. SaleStatus
        /// is turned into an id/name pair, and a null Bookings list stays null.
        /// </summary>
        public static ReservationConfirmation ToReservationConfirmation(this ConfirmationDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            return new ReservationConfirmation
            {
                Bookings = dto.Bookings?.Select(d => new BookingSimple
                {
                    Id = d.Id,
                    ReferenceNumber = d.ReferenceNumber,
                    ReservationReference = d.ReservationReference,
                }).ToList(),
                ConfirmationDate = dto.ConfirmationDate,
                SaleStatus = dto.SaleStatus.ToIdNamePair(),
                PaymentCardId = dto.PaymentCardId
            };
        }

        /// <summary>
        /// Field-for-field copy of a room type. ToTimeSlot relies on this returning null for a null
        /// room type.
        /// </summary>
        public static RoomTypeModel ToRoomType(this RoomTypeDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            return new RoomTypeModel
            {
                Id = dto.Id,
                Name = dto.Name,
                Description = dto.Description,
                Quality = dto.Quality
            };
        }

        /// <summary>
        /// Turns the recurrence the user picked into a slot-creation request. It sets the
        /// recurrence kind (daily, weekly or monthly) and then the range (a number of occurrences,
        /// or an end date). BookingRecurrenceEveryItem is read without a null check, so it must be
        /// set for the daily, weekly and monthly cases.
        /// </summary>
        public static CreateSlotsRequestDto ToCreateSlotDto(this BookingRecurrenceTypeItem bookingRecurrenceEveryItem)
        {
            if (bookingRecurrenceEveryItem is null)
            {
                return null;
            }
            // Fields that no branch below sets keep the DTO's own defaults, for example when the
            // recurrence type is none of the three handled values.
            var createSlotsRequestDto = new CreateSlotsRequestDto();

            // These are three separate ifs, not else-ifs, but the type holds one value at a time,
            // so at most one of them runs.
            if (bookingRecurrenceEveryItem.BookingRecurrenceType == BookingRecurrenceType.Daily)
            {
                createSlotsRequestDto.RecurrenceType = RecurrenceTypeConstants.Daily;
                // Only EveryNDay sets a frequency. SelectedDay must have a value or .Value throws
                // InvalidOperationException. EveryWeekday sets only the daily type.
                if (bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecurrenceSubType == BookingRecurrenceSubType.EveryNDay)
                {
                    createSlotsRequestDto.DailyType = GalroNex.Pantheon.Core.Extensions.Constants.DailyType.EveryDay;
                    createSlotsRequestDto.DailyFrequency = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.SelectedDay.Value;
                }
                else if (bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecurrenceSubType == BookingRecurrenceSubType.EveryWeekday)
                {
                    createSlotsRequestDto.DailyType = GalroNex.Pantheon.Core.Extensions.Constants.DailyType.EveryWeekDay;
                }
            }
            // The weekly and monthly cases also set DailyType to EveryWeekDay, so that field is
            // never left unset for them.
            if (bookingRecurrenceEveryItem.BookingRecurrenceType == BookingRecurrenceType.Weekly)
            {
                createSlotsRequestDto.DailyType = GalroNex.Pantheon.Core.Extensions.Constants.DailyType.EveryWeekDay;
                createSlotsRequestDto.RecurrenceType = RecurrenceTypeConstants.Weekly;
                // The weekday flags are set only when at least one day entry exists. A null or
                // empty list leaves all seven flags at their defaults.
                if (bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays?.Count > 0)
                {
                    // Find returns the first entry for that weekday. A missing weekday gives null,
                    // which ?? turns into false. For example, a list holding only a selected
                    // Monday sets WeekdayMonday to true and the other six to false.
                    createSlotsRequestDto.WeekdaySunday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Sunday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdayMonday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Monday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdayTuesday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Tuesday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdayWednesday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Wednesday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdayThursday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Thursday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdayFriday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Friday)?.IsSelected ?? false;
                    createSlotsRequestDto.WeekdaySaturday = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.RecursOnDays.Find(d => d.DayOfWeek == DayOfWeek.Saturday)?.IsSelected ?? false;
                }
                // SelectedWeek must have a value even when no days are listed, or .Value throws.
                createSlotsRequestDto.WeeklyFrequency = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.SelectedWeek.Value;
            }
            if (bookingRecurrenceEveryItem.BookingRecurrenceType == BookingRecurrenceType.Monthly)
            {
                createSlotsRequestDto.DailyType = GalroNex.Pantheon.Core.Extensions.Constants.DailyType.EveryWeekDay;
                createSlotsRequestDto.RecurrenceType = RecurrenceTypeConstants.Monthly;
                // Both SelectedMonth and SelectedDay must have values. For example, month 2 and
                // day 15 mean the 15th of every second month.
                createSlotsRequestDto.MonthlyFrequency = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.SelectedMonth.Value;
                createSlotsRequestDto.MonthlyDayOfMonth = bookingRecurrenceEveryItem.BookingRecurrenceEveryItem.SelectedDay.Value;
            }
            // The same start date is passed as both the date and the time source.
            createSlotsRequestDto.RangeDateStart = bookingRecurrenceEveryItem.BookingRecurrenceStartDate.WithTime(bookingRecurrenceEveryItem.BookingRecurrenceStartDate);
            // If the end type is neither After nor By, RangeType and both range limits keep their
            // defaults.
            if (bookingRecurrenceEveryItem.BookingRecurrenceEndType == BookingRecurrenceEndType.After)
            {
                createSlotsRequestDto.RangeType = RangeTypeConstants.After;
                // If the end text is not a whole number (for example "ten"), RangeType is still
                // After but RangeMaxOccurrences stays unset. "10" gives 10.
                if (int.TryParse(bookingRecurrenceEveryItem.BookingRecurrenceEndContent, out int endContent))
                {
                    createSlotsRequestDto.RangeMaxOccurrences = endContent;
                }
            }
            else if (bookingRecurrenceEveryItem.BookingRecurrenceEndType == BookingRecurrenceEndType.By)
            {
                createSlotsRequestDto.RangeType = RangeTypeConstants.ByDate;
                // DateTime.TryParse uses the current culture, so "03/04/2025" can mean March or
                // April. If the text does not parse, RangeType is still ByDate but RangeDateEnd
                // stays unset.
                if (DateTime.TryParse(bookingRecurrenceEveryItem.BookingRecurrenceEndContent, out DateTime rangeDateEnd))
                {
                    createSlotsRequestDto.RangeDateEnd = rangeDateEnd;
                }
            }
            return createSlotsRequestDto;
        }

        /// <summary>
        /// Copies the availability-check fields one to one, and a null request gives null.
        /// </summary>
        public static AvailabilityCheckDto ToAvailabilityCheckDto(this AvailabilityCheckRequest availabilityCheckRequest)
        {
            if (availabilityCheckRequest is null)
            {
                return null;
            }
            return new AvailabilityCheckDto
            {
                From = availabilityCheckRequest.From,
                To = availabilityCheckRequest.To,
                InventoryConfigurationTypeId = availabilityCheckRequest.InventoryConfigurationTypeId,
                ProductTypeId = availabilityCheckRequest.ProductTypeId,
                InventoryId = availabilityCheckRequest.InventoryId,
                NumberOfPeople = availabilityCheckRequest.NumberOfPeople,
                SlotId = availabilityCheckRequest.SlotId,
            };
        }

        /// <summary>
        /// The price is compared before tax. Exactly 0 swaps in DecimalExtension.MaxPrice parsed as
        /// a float, and float.Parse throws if that text is not a number. Any other amount, or a
        /// null price (null == 0 is false), returns the slot's own percentage unchanged. For
        /// example, a price of 0 gives the parsed constant, while 12.5 with 10 gives 10.
        /// </summary>
        private static float GetDiscountPercentage(decimal? sellingPrice, float percentage) =>
            sellingPrice == 0 ? float.Parse(DecimalExtension.MaxPrice) : percentage;
    }
}
