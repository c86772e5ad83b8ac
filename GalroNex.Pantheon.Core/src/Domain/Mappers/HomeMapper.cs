/*
 * Converts between service DTOs and app models for contacts, id-name pairs and languages, turns a
 * tax-number setting string into an enum, and builds booking and centre list items for the home
 * screen. Booking items take their title from GetBookingTitle, which asks a room-type helper and
 * the shared Translator instance for a name. Centre items come either from a plain Centre or from
 * a CentreAvailability. Both paths build their map location through ToCentreLocation, and the
 * availability path passes its distance through the private Retrieve helper. The contact, id-name,
 * language and centre-item mappers return null for null input, while the booking and location
 * mappers read fields without a check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Extension and helper methods that build home-screen list items and simple models from
    /// service data.
    /// </summary>
    public static class HomeMapper
    {
        /// <summary>
        /// Null gives null. The first and last names are handed to PersonalName together with
        /// PersonalNameOrder.SureNameFirst, so every contact built here uses that name order.
        /// </summary>
        public static ContactSimple ToContactSimple(this ContactSimpleDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new ContactSimple
            {
                Id = dto.Id,
                PersonalName = new PersonalName(dto.FirstName, dto.LastName, PersonalNameOrder.SureNameFirst)
            };
        }

        /// <summary>
        /// Reverses ToContactSimple. PersonalName is read without a check, so a contact whose
        /// PersonalName is null throws here instead of returning null.
        /// </summary>
        public static ContactSimpleDto ToContactSimpleDto(this ContactSimple contact)
        {
            if (contact == null)
            {
                return null;
            }

            return new ContactSimpleDto
            {
                Id = contact.Id,
                FirstName = contact.PersonalName.FirstName,
                LastName = contact.PersonalName.LastName
            };
        }

        /// <summary>
        /// Copies only Id and Name. ToIdNamePairDto below does the same in the other direction, and
        /// both give null for null.
        /// </summary>
        public static IdNamePair ToIdNamePair(this IdNamePairDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new IdNamePair
            {
                Id = dto.Id,
                Name = dto.Name
            };
        }

        public static IdNamePairDto ToIdNamePairDto(this IdNamePair model)
        {
            if (model == null)
            {
                return null;
            }

            return new IdNamePairDto
            {
                Id = model.Id,
                Name = model.Name
            };
        }

        /// <summary>
        /// Copies all six language fields one to one, with no conversion or defaulting of any
        /// value.
        /// </summary>
        public static Models.Models.Common.Language ToLanguage(this LanguageDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new Models.Models.Common.Language
            {
                CultureName = dto.CultureName,
                DisplayName = dto.DisplayName,
                EnglishName = dto.EnglishName,
                IsRtl = dto.IsRtl,
                Lcid = dto.Lcid,
                NativeName = dto.NativeName
            };
        }

        /// <summary>
        /// An empty or null setting and any unmatched value both fall back to Required. Matching
        /// ignores case because the input is lowered before it is compared.
        /// </summary>
        public static TaxNumberSetting ToTaxNumberSetting(this string taxNumberSettingDto)
        {
            if (string.IsNullOrEmpty(taxNumberSettingDto))
            {
                return TaxNumberSetting.Required;
            }

            // The input is lowered with the invariant culture, so "ABC" and "abc" reach the same
            // case. The constants are compared against this lowered text, so a constant holding
            // any uppercase letter could never match and its input would fall to Required.
            switch (taxNumberSettingDto.ToLowerInvariant())
            {
                case Constants.TaxNumberModelMenuValidationString:
                    return TaxNumberSetting.ClientModifiableAndMandatory;
                case Constants.TaxNumberModelUseDefaultValidationString:
                    return TaxNumberSetting.AlwaysUseDefault;
                case Constants.TaxNumberModelOptionalValidationString:
                    return TaxNumberSetting.OptionalIfDefaultAvailable;
                case Constants.TaxNumberModelExclamationMarkValidationString:
                    return TaxNumberSetting.ClientModifiableAndOptional;
                default:
                    return TaxNumberSetting.Required;
            }
        }

        /// <summary>
        /// Lazy: each item is mapped only when enumerated, and a null sequence throws instead of
        /// giving an empty result.
        /// </summary>
        public static IEnumerable<BookingItemModel> ToBookingItemViewModels(this IEnumerable<BookingModel> bookings)
        {
            // The method group hands each booking to ToBookingItemModel. Enumerating the result
            // twice maps every booking again and creates new item objects each time.
            return bookings.Select(ToBookingItemModel);
        }

        /// <summary>
        /// Booking and its Centre must not be null, because Centre.Name is read directly.
        /// </summary>
        public static BookingItemModel ToBookingItemModel(BookingModel booking)
        {
            // ShowSeats is true only above one occupant: 1 gives false and 2 gives true. A null
            // RoomConfigurationId becomes 0 through GetValueOrDefault, so it counts as modifiable,
            // and only an id of exactly 10800 sets CanBeModified to false. InvoiceContact is
            // filled from BillingContact, and SaleStatus is a direct cast of the stored value.
            return new BookingItemModel
            {
                Id = booking.Id,
                ReferenceNumber = booking.ReferenceNumber,
                Name = GetBookingTitle(booking),
                SaleStatus = (SaleStatus)booking.SaleStatus,
                Centre = booking.Centre,
                Location = booking.Centre.Name,
                Seats = booking.Capacity,
                NumberOfOccupants = booking.NumberOfOccupants,
                ShowSeats = booking.NumberOfOccupants > 1,
                BookedBy = booking.BookerName,
                StartDate = booking.StartDate,
                EndDate = booking.EndDate,
                ProductTypeId = booking.ProductTypeId,
                InventoryId = booking.InventoryId,
                RoomConfigurationId = booking.RoomConfigurationId,
                PaymentMethodTypeId = booking.PaymentMethodTypeId,
                PaymentMethodId = booking.PaymentMethodId,
                PurchaseOrderReference = booking.PurchaseOrderReference,
                BookedServices = booking.BookedServices,
                Contact = booking.Contact,
                HostContact = booking.HostContact,
                InvoiceContact = booking.BillingContact,
                IsCommunityMeetingRoom = booking.IsCommunityMeetingRoom,
                CentreNumber = booking.CentreNumber,
                InventoryDescription = booking.InventoryDescription,
                IsComposite = booking.IsComposite,
                CanBeModified = booking.RoomConfigurationId.GetValueOrDefault() != 10800
            };
        }

        /// <summary>
        /// The room type name is the title for every product type except 3000. For 3000, a meeting
        /// room type puts the inventory description and room name into one formatted title; without
        /// one, only the inventory description is used.
        /// </summary>
        public static string GetBookingTitle(BookingModel booking)
        {
            // The helper is called before the product-type check, so it runs even when the title
            // ends up being the inventory description alone.
            var roomConfigurationName = Core.ViewModels.Search.Booking.Helpers.ReservationPlaceAndTypeHelper.GetRoomTypeName(
                        booking.ProductTypeId,
                        booking.MeetingRoomTypeId,
                        booking.RoomConfigurationId,
                        booking.Capacity,
                        Translator.Instance);

            // Any product type other than 3000 returns the helper's name as is, whatever the
            // meeting room type or inventory description holds.
            if (!booking.ProductTypeId.Equals(3000))
            {
                return roomConfigurationName;
            }

            if (booking.MeetingRoomTypeId.HasValue)
            {
                // string.Format receives the inventory description as argument 0 and the room type
                // name as argument 1, so the format constant decides their placement.
                return string.Format(Constants.MeetingRoomTitleFormat, booking.InventoryDescription, roomConfigurationName);
            }

            return booking.InventoryDescription;
        }

        /// <summary>
        /// The price is left null because a plain centre has no availability price.
        /// </summary>
        public static CentreItemModel ToCentreItem(this Centre centre, bool isHomeCentre = false, bool showFavourite = false, bool isFavourite = false)
        {
            if (centre == null)
            {
                return null;
            }

            // IsComingSoon is the negation of IsOpenedDateInThePast. The distance is rounded to
            // two places with Math.Round's default midpoint-to-even rule, so 3.14159 gives 3.14
            // and 2.125 gives 2.12.
            return new CentreItemModel
            {
                Address = centre.Address,
                Image = centre.PrimaryImage,
                Name = centre.Name,
                BrandLogo = centre.BrandLogoUrl,
                Price = null,
                CentreNumber = centre.CentreNumber,
                IsHomeLocation = isHomeCentre,
                IsComingSoon = !centre.IsOpenedDateInThePast,
                Location = centre.ToCentreLocation(),
                IsFavourite = isFavourite,
                ShowFavourite = showFavourite,
                Distance = new Distance
                {
                    Value = Math.Round(centre.Distance, 2),
                    Unit = centre.DistanceUnit
                },
                Brand = centre.Brand
            };
        }

        /// <summary>
        /// Centre must be set whenever availability is not null, because its fields are read
        /// without a check.
        /// </summary>
        public static CentreItemModel ToCentreItem(this CentreAvailability centreAvailability, bool isVOProductType,
                                                   DateTime requestedDateTime = default, bool isHomeCentre = false,
                                                   bool showFavourite = false, bool isFavourite = false)
        {
            if (centreAvailability == null)
            {
                return null;
            }

            // With no requested date, IsComingSoon falls back to the centre's own opened flag.
            // With a date, it compares DateOpened to that date: a centre opening a day after the
            // requested date is coming soon even if it is open today. The provisional pill needs
            // both IsProvisional and a product type that is not VO. The distance comes from
            // Retrieve, so the item's Distance is never null.
            return new CentreItemModel
            {
                Address = centreAvailability.Centre.Address,
                Image = centreAvailability.Centre.PrimaryImage,
                Name = centreAvailability.Centre.Name,
                BrandLogo = centreAvailability.Centre.BrandLogoUrl,
                Price = centreAvailability.LowestPrice,
                CentreNumber = centreAvailability.Centre.CentreNumber,
                IsHomeLocation = isHomeCentre,
                IsComingSoon = requestedDateTime == default
                    ? !centreAvailability.Centre.IsOpenedDateInThePast
                    : centreAvailability.Centre.DateOpened > requestedDateTime,
                IsVcSuitable = centreAvailability.IsVcSuitable,
                IsProvisional = centreAvailability.IsProvisional,
                IsAvailable = centreAvailability.IsAvailable,
                Location = centreAvailability.Centre.ToCentreLocation(),
                IsFavourite = isFavourite,
                ShowFavourite = showFavourite,
                Distance = centreAvailability.Distance.Retrieve(),
                Brand = centreAvailability.Centre.Brand,
                ShowProvisionalPill = centreAvailability.IsProvisional && !isVOProductType
            };
        }

        /// <summary>
        /// Latitude and Longitude go to the constructor, and the centre number and opening date are
        /// set afterwards. A null centre throws NullReferenceException here, which also happens in
        /// both ToCentreItem overloads whenever their Centre is missing.
        /// </summary>
        public static CentreLocation ToCentreLocation(this Centre centre)
        {
            return new CentreLocation(centre.Latitude, centre.Longitude)
            {
                CentreNumber = centre.CentreNumber,
                DateOpened = centre.DateOpened
            };
        }

        /// <summary>
        /// A missing distance becomes an empty Distance, so the list item never holds null.
        /// Otherwise a rounded copy is returned and the input is left unchanged.
        /// </summary>
        private static Distance Retrieve(this Distance distance)
        {
            if (distance == null)
            {
                return new Distance();
            }

            // Same two-place, midpoint-to-even rounding as the plain centre path, so both kinds of
            // centre item show distances with matching precision.
            return new Distance { Value = Math.Round(distance.Value, 2), Unit = distance.Unit };
        }
    }
}
