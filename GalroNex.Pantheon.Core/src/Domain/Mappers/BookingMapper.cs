/*
 * Static extension methods that convert the booking API's transfer objects into the app's booking,
 * attendee, price, cancellation and time zone models, and turn app requests back into request
 * DTOs. ToBooking is the centre: it copies the flat fields and hands each nested part to another
 * mapper, such as ToContactSimple, ToCentre, ToBookingPrice or ToBookingServices. The list and
 * paged mappers call the single-item mappers once per element. ToPluginCalendarEvent turns an
 * Ical.Net event into a Plugin.Calendars device event, and ToReportFormatTypeDto converts a report
 * format enum by an explicit switch. The methods keep no state between calls and need no set order
 * of calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;
using CalendarEvent = Plugin.Calendars.Abstractions.CalendarEvent;
using Price = GalroNex.Pantheon.Models.Models.Booking.Price;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Extension methods that map the server's booking transfer shapes to the app's models and
    /// back. Most methods return null, or an empty sequence, for null input instead of throwing.
    /// </summary>
    public static class BookingMapper
    {
        /// <summary>
        /// Returns null for a null dto. Otherwise each field is assigned from the DTO property of
        /// the same name, with no defaults, rounding or time zone work, so a model property left
        /// out of this list keeps the value its constructor gives it.
        /// </summary>
        public static Models.Models.Booking.BookingModel ToBooking(this BookingDto dto)
        {
            if (dto is null) return default;

            var result = new Models.Models.Booking.BookingModel();
            result.Id = dto.Id;
            result.AccountId = dto.AccountId;
            // Nested contacts, centre, price and services are each mapped by their own extension
            // methods.
            result.Contact = dto.Contact.ToContactSimple();
            // BillingContact and HostContact go through the same ToContactSimple mapper as
            // Contact, so all three contacts come out in the same shape.
            result.BillingContact = dto.BillingContact.ToContactSimple();
            result.BookerName = dto.BookerName;
            result.Capacity = dto.Capacity;
            result.Centre = dto.Centre.ToCentre();
            result.CentreNotes = dto.CentreNotes;
            result.CentreNumber = dto.CentreNumber;
            result.ClientNotes = dto.ClientNotes;
            result.ContactId = dto.ContactId;
            result.DiscountPercentage = dto.DiscountPercentage;
            // EndDate and EndDateUtc, like StartDate and StartDateUtc, are both copied straight
            // from the server; neither is worked out from the other here.
            result.EndDate = dto.EndDate;
            result.EndDateUtc = dto.EndDateUtc;
            result.HostContact = dto.HostContact.ToContactSimple();
            result.InventoryConfigurationDescription = dto.InventoryConfigurationDescription;
            result.InventoryConfigurationTypeId = dto.InventoryConfigurationTypeId;
            result.InventoryDescription = dto.InventoryDescription;
            result.InventoryId = dto.InventoryId;
            result.IsActive = dto.IsActive;
            result.IsCommunityMeetingRoom = dto.IsCommunityMeetingRoom;
            result.IsFreeVisit = dto.IsFreeVisit;
            result.IsOutOfHours = dto.IsOutOfHours;
            result.IsPrePaidVisit = dto.IsPrePaidVisit;
            result.NumberOfOccupants = dto.NumberOfOccupants;
            // The booking price goes through the DTO overload of ToBookingPrice, which also maps
            // price modifiers.
            result.Price = dto.Price.ToBookingPrice();
            result.ProductFlag = dto.ProductFlag;
            result.ProductTypeId = dto.ProductTypeId;
            result.PurchaseOrderReference = dto.PurchaseOrderReference;
            result.ReferenceNumber = dto.ReferenceNumber;
            result.RoomType = dto.RoomType;
            result.SaleStatus = dto.SaleStatus;
            result.SaleType = dto.SaleType;
            result.StartDate = dto.StartDate;
            result.StartDateUtc = dto.StartDateUtc;
            result.WorkspaceName = dto.WorkspaceName;
            result.MeetingRoomTypeId = dto.MeetingRoomTypeId;
            result.RoomConfigurationId = dto.RoomConfigurationId;
            result.PaymentMethodId = dto.PaymentMethodId;
            result.PaymentMethodTypeId = dto.PaymentMethodTypeId;
            result.CanBeCancelled = dto.CanBeCancelled;
            result.CanBeModified = dto.CanBeModified;
            // The service list is converted by ToBookingServices; this mapper adds no filtering or
            // ordering of its own.
            result.Services = dto.Services.ToBookingServices();
            result.IsComposite = dto.IsComposite;

            return result;
        }

        public static Models.Models.Booking.MeetingInvite ToMeetingInvite(this MeetingInviteDto dto)
        {
            if (dto is null) return default;

            var result = new Models.Models.Booking.MeetingInvite();
            result.Subject = dto.Subject;
            result.AdditionalComments = dto.AdditionalComments;
            // ToAttendee turns a null entry into null, and the Where then drops it, so three
            // entries with one null give a two-item list. Attendees itself must be non-null,
            // because LINQ's Select throws ArgumentNullException on a null source.
            result.Attendees = dto.Attendees
                .Select(ToAttendee)
                .Where(b => b is not null)
                .ToList();

            return result;
        }

        public static MeetingInviteDto ToMeetingInviteDto(this Models.Models.Booking.MeetingInvite model)
        {
            if (model is null) return default;

            var result = new MeetingInviteDto();
            result.Subject = model.Subject;
            result.AdditionalComments = model.AdditionalComments;
            // This is the reverse of the mapping in ToMeetingInvite: null attendees are dropped
            // after ToAttendeeDto, and a null Attendees list makes Select throw.
            result.Attendees = model.Attendees
                .Select(ToAttendeeDto)
                .Where(b => b is not null)
                .ToList();

            return result;
        }

        public static List<Attendee> ToAttendees(this List<ContactLanguage> contacts)
        {
            // A null input gives an empty list rather than null, so callers can enumerate the
            // result directly.
            if (contacts is null) return new List<Attendee>();

            // Entries without a Contact are skipped. When SelectedLanguage is null, or has no
            // Lcid, LanguageId takes the fixed value 2057, so every attendee built here carries a
            // language id.
            return contacts
                .Where(b => b.Contact is not null)
                .Select(b => new Attendee
                {
                    Email = b.Contact.EmailAddress,
                    PersonalName = b.Contact.PersonalName,
                    LanguageId = b.SelectedLanguage?.Lcid ?? 2057
                })
                .ToList();
        }

        public static PagedList<Models.Models.Booking.BookingModel> ToBookingList(this PagedListDto<BookingDto> dtos)
        {
            if (dtos is null) return null;

            // The four paging values are copied unchanged. Only Results is converted, through the
            // IEnumerable overload; the null-conditional keeps a null Results as null rather than
            // an empty list.
            return new PagedList<Models.Models.Booking.BookingModel>
            {
                Page = dtos.Page,
                PageSize = dtos.PageSize,
                TotalPages = dtos.TotalPages,
                TotalCount = dtos.TotalCount,
                Results = dtos.Results?.ToBookingList().ToList()
            };
        }

        public static IList<Models.Models.Booking.BookingModel> ToBookingList(this IEnumerable<BookingDto> dtos)
        {
            // A null input gives an empty list, never null.
            if (dtos is null) return new List<Models.Models.Booking.BookingModel>();

            // Unlike the attendee mappings, nothing is filtered here: a null element comes back
            // from ToBooking as null and stays in the list, so the output has the same count as
            // the input.
            return dtos
                .Select(ToBooking)
                .ToList();
        }

        /// <summary>
        /// StartDate and EndDate on the model become BookedFrom and BookedTo on the request.
        /// </summary>
        public static BookingSummaryRequestDto ToBookingSummaryRequestDto(this BookingSummaryRequest model)
        {
            // There is no null check, so a null model throws a NullReferenceException on the first
            // property read.
            return new()
            {
                BookedFrom = model.StartDate,
                BookedTo = model.EndDate,
                ContactId = model.ContactId
            };
        }

        public static IEnumerable<BookingSummary> ToBookingSummaryList(this IEnumerable<BookingSummaryDto> dtos)
        {
            if (dtos is null) return Enumerable.Empty<BookingSummary>();

            // The summaries are materialized with ToList, so the returned sequence is a fixed
            // snapshot, unlike the deferred query from ToTimeZone.
            return dtos
                .Select(b => new BookingSummary
                {
                    CountryIsoCode = b.CountryIsoCode,
                    CentreNumber = b.CentreNumber,
                    CentreName = b.CentreName,
                    ProductTypeId = b.ProductTypeId,
                    FirstBooking = b.FirstBooking,
                    LastBooking = b.LastBooking,
                    Count = b.Count
                })
                .ToList();
        }

        /// <summary>
        /// BookerId is sent as ContactId. DateTimeKind is converted by an enum cast, which carries
        /// the underlying number across, so both enums must give their members the same values; a
        /// value with no matching DTO member passes through as an unnamed number rather than
        /// throwing.
        /// </summary>
        public static BookingRequestDto ToBookingsRequestDto(this BookingSearchRequest model)
        {
            // There is no null check here either; the model must be non-null.
            return new()
            {
                Page = model.Page,
                PageSize = model.PageSize,
                OrderBy = model.OrderBy,
                StartDate = model.StartDate,
                EndDate = model.EndDate,
                ContactId = model.BookerId,
                CountryIsoCode = model.CountryIsoCode,
                CentreNumber = model.CentreNumber,
                IncludeCancelled = model.IncludeCancelled,
                DateTimeKind = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingDateTimeKindDto)model.DateTimeKind
            };
        }

        public static AddOrAmendServicesRequestDto ToAddOrAmendServicesRequestDto(this AddOrAmendServicesRequest model)
        {
            // There is no null check on the model or on RequestedServices. The Select is not
            // materialized, so each service is converted again every time the DTO's
            // RequestedServices is enumerated, for example during serialization.
            return new AddOrAmendServicesRequestDto
            {
                RequestedServices = model.RequestedServices.Select(b => b.ToServiceReservationDto()),
                Notes = model.Notes
            };
        }

        public static Attendee ToAttendee(this AttendeeDto dto)
        {
            if (dto is null) return default;

            var result = new Attendee();
            result.Email = dto.Email;
            // The DTO's separate name fields are passed to PersonalName in the order first name,
            // last name, title.
            result.PersonalName = new Models.Models.Common.PersonName.PersonalName(dto.FirstName, dto.LastName, dto.Title);
            // LanguageId is copied as given, with no fallback to 2057 as in ToAttendees, so a
            // missing language on the DTO stays whatever default the DTO has.
            result.LanguageId = dto.LanguageId;

            return result;
        }

        public static AttendeeDto ToAttendeeDto(this Attendee model)
        {
            if (model is null) return default;

            var result = new AttendeeDto();
            result.Email = model.Email;
            // PersonalName must be non-null on the model, because its parts are read without a
            // null check.
            result.FirstName = model.PersonalName.FirstName;
            result.LanguageId = model.LanguageId;
            result.LastName = model.PersonalName.LastName;
            result.Title = model.PersonalName.Title;

            return result;
        }

        /// <summary>
        /// Only raw amounts, currency, unit and country code are filled in. The formatted strings,
        /// DiscountPercentage and ServicesFee that the Price type carries are left at their
        /// defaults by this mapper.
        /// </summary>
        public static Price ToPrice(this PriceDto dto)
        {
            if (dto is null) return null;

            // A null Currency or Unit on the DTO maps to a null Currency, because ToCurrency
            // returns null for null input.
            var price = new Price
            {
                AmountExTax = dto.AmountExTax,
                Currency = dto.Currency.ToCurrency(),
                Tax = dto.Tax,
                TotalDiscount = dto.TotalDiscount,
                TotalPrice = dto.TotalPrice,
                Unit = dto.Unit.ToIdNamePair(),
                UnitDiscount = dto.UnitDiscount,
                UnitPrice = dto.UnitPrice,
                CountryIsoCode = dto.CountryIsoCode
            };
            return price;
        }

        /// <summary>
        /// A new Currency is built on each call, so callers never share a Currency instance with
        /// the DTO graph; the four fields are copied one-to-one.
        /// </summary>
        public static Currency ToCurrency(this CurrencyDto dto)
        {
            if (dto is null) return null;

            var price = new Currency
            {
                Id = dto.Id,
                IsCurrencySymbolFirst = dto.IsCurrencySymbolFirst,
                Name = dto.Name,
                Symbol = dto.Symbol
            };
            return price;
        }

        public static CalendarEvent ToPluginCalendarEvent(this Ical.Net.CalendarComponents.CalendarEvent calendarEvent)
        {
            if (calendarEvent == null) return null;

            // Only name, description, location, times and reminders are set; every other field of
            // the plugin event keeps its default.
            var result = new CalendarEvent();
            result.Name = calendarEvent.Summary;
            result.Description = calendarEvent.Description;
            result.Location = calendarEvent.Location;
            // Start and End take the Ical.Net date values directly, so the device entry keeps the
            // invitation's own times with no time zone conversion here.
            result.Start = calendarEvent.DtStart.Value;
            result.End = calendarEvent.DtEnd.Value;
            result.Reminders = new List<CalendarEventReminder>
            {
                new()
                {
                    // The device entry always carries exactly one alert, set one day before Start.
                    // For example, an event starting at 10:00 on the 15th alerts at 10:00 on the
                    // 14th.
                    Method = CalendarReminderMethod.Alert,
                    TimeBefore = TimeSpan.FromDays(1)
                }
            };


            return result;
        }

        /// <summary>
        /// Null input gives an empty sequence, not null. Each of the ten fields is assigned as is,
        /// so bias values and the next switch date are not converted.
        /// </summary>
        public static IEnumerable<Models.Models.Common.TimeZone> ToTimeZone(this IEnumerable<TimeZoneDto> dtos)
        {
            if (dtos is null) return Enumerable.Empty<Models.Models.Common.TimeZone>();
            // The result is a deferred query and is not turned into a list. It is re-evaluated on
            // each enumeration, and it reads the source sequence at that time.
            return dtos.Select(b => new Models.Models.Common.TimeZone
            {
                Id = b.Id,
                CreateDate = b.CreateDate,
                SystemCaller = b.SystemCaller,
                TimeStamp = b.TimeStamp,
                TimeZoneBias = b.TimeZoneBias,
                TimeZoneDltName = b.TimeZoneDltName,
                TimeZoneLocations = b.TimeZoneLocations,
                TimeZoneName = b.TimeZoneName,
                TimeZoneNextSwitchDateUTC = b.TimeZoneNextSwitchDateUTC,
                TimeZoneStdName = b.TimeZoneStdName
            });
        }

        /// <summary>
        /// Besides mapping PriceModifiers, this overload differs from the Price overload in what it
        /// leaves out: DiscountPercentage, ServicesFee and the formatted strings are not set from
        /// the DTO.
        /// </summary>
        public static BookingPrice ToBookingPrice(this BookingPriceDto dto)
        {
            if (dto is null) return null;

            // Unlike ToPrice, this also maps PriceModifiers into a list, so the DTO's
            // PriceModifiers must be enumerable.
            var result = new BookingPrice
            {
                AmountExTax = dto.AmountExTax,
                Currency = dto.Currency.ToCurrency(),
                Tax = dto.Tax,
                TotalDiscount = dto.TotalDiscount,
                TotalPrice = dto.TotalPrice,
                Unit = dto.Unit.ToIdNamePair(),
                UnitDiscount = dto.UnitDiscount,
                UnitPrice = dto.UnitPrice,
                CountryIsoCode = dto.CountryIsoCode,
                PriceModifiers = dto.PriceModifiers.ToPriceModifiers().ToList()
            };
            return result;
        }

        /// <summary>
        /// This builds a BookingPrice from an existing app Price. It copies the formatted strings,
        /// DiscountPercentage and ServicesFee, and leaves PriceModifiers unset.
        /// </summary>
        public static BookingPrice ToBookingPrice(this Price price)
        {
            if (price is null) return null;

            // Currency is assigned by reference, not rebuilt, so the new BookingPrice and the
            // source Price point at the same Currency object, and a change made through one is
            // seen through the other.
            return new BookingPrice
            {
                AmountExTax = price.AmountExTax,
                AmountExTaxFormatted = price.AmountExTaxFormatted,
                CountryIsoCode = price.CountryIsoCode,
                Currency = price.Currency,
                DiscountPercentage = price.DiscountPercentage,
                TotalPrice = price.TotalPrice,
                Tax = price.Tax,
                TotalDiscount = price.TotalDiscount,
                TotalPriceFormatted = price.TotalPriceFormatted,
                ServicesFee = price.ServicesFee,
                Unit = price.Unit,
                UnitDiscount = price.UnitDiscount,
                UnitPrice = price.UnitPrice,
                UnitPriceFormatted = price.UnitPriceFormatted
            };
        }

        public static CancellationEnquiry ToCancellationEnquiry(this CancellationEnquiryDto dto)
        {
            if (dto is null) return null;
            // Fee and ServicesToPayPrice go through ToPrice, so a null price on the DTO stays null
            // on the enquiry. UnitPrice and UnitDiscount are copied as raw values, with no
            // currency attached.
            return new CancellationEnquiry
            {
                Id = dto.Id,
                BookingId = dto.BookingId,
                IsCancellationConfirmed = dto.IsCancellationConfirmed,
                MajorReasonId = dto.MajorReasonId,
                MinorReasonId = dto.MinorReasonId,
                CancellationDate = dto.CancellationDate,
                Fee = dto.Fee?.ToPrice(),
                ServicesToPayPrice = dto.ServicesToPayPrice?.ToPrice(),
                UnitPrice = dto.UnitPrice,
                UnitDiscount = dto.UnitDiscount,
                WaivedServiceSaleIds = dto.WaivedServiceSaleIds,
                UserId = dto.UserId
            };
        }

        public static BookingReportRequestDto ToBookingReportRequestDto(this BookingReportRequest reportRequest)
        {
            if (reportRequest is null) return null;
            // ReportType is nullable: a null format stays null through the null-conditional, while
            // any set value goes through ToReportFormatTypeDto and can throw there.
            return new BookingReportRequestDto
            {
                ReportType = reportRequest.ReportType?.ToReportFormatTypeDto(),
                FromDate = reportRequest.FromDate,
                ToDate = reportRequest.ToDate,
                IncludeVisitsAndCharges = reportRequest.IncludeVisitsAndCharges
            };
        }

        /// <summary>
        /// Any value outside the three listed members, such as a number cast to the enum, reaches
        /// the default arm and throws ArgumentOutOfRangeException instead of being passed through.
        /// </summary>
        public static ReportFormatTypeDto ToReportFormatTypeDto(this Models.Models.Enums.ReportFormatType formatType)
        {
            // Each app format maps one-to-one to the DTO format with the same name.
            return formatType switch
            {
                Models.Models.Enums.ReportFormatType.Pdf => ReportFormatTypeDto.Pdf,
                Models.Models.Enums.ReportFormatType.Excel => ReportFormatTypeDto.Excel,
                Models.Models.Enums.ReportFormatType.Csv => ReportFormatTypeDto.Csv,
                _ => throw new ArgumentOutOfRangeException($"{formatType} is an unknown ReportFormatType")
            };
        }
    }
}
