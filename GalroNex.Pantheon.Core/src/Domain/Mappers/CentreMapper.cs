/*
 * Converts between API transfer objects and the app's own models for centres, availability
 * searches, enquiries and favourites, in both directions. Server DTOs become models, and request
 * models become DTOs to send. Every method is a static extension with no shared state, and larger
 * conversions are built by chaining smaller ones: an availability search result goes from
 * ToCentreAvailabilityWithGeocoding through ToPagedList, ToCentreAvailability and
 * GetCentreAvailability down to ToCentre. Missing input is handled per method: most single-object
 * converters return null, most collection converters return an empty sequence, and the
 * starting-point helpers return empty objects. Some list converters return lazy projections and
 * others return materialised lists, and several labels are read from the shared Translator
 * instance while mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Holds only static extension methods and no fields, so calls share no state and their order
    /// does not matter beyond each method's own chaining.
    /// </summary>
    public static class CentreMapper
    {
        /// <summary>
        /// Returns null for a null DTO; nested parts are converted by their own mappers, several of
        /// which return null or empty values for missing input.
        /// </summary>
        public static Centre? ToCentre(this CentreDto dto)
        {
            // A null DTO yields null, so callers such as GetCentreAvailability and ToCentreList
            // carry missing centres through as null entries rather than failing.
            if (dto == null)
            {
                return null;
            }

            // Address, phone, tax settings and language go through converters defined elsewhere.
            // Features, opening hours, options, email and distance unit use the methods below, so
            // an unsupported distance unit throws and aborts the whole centre. FeatureIds is
            // copied as given beside the translated Features, and nothing here checks that the two
            // agree.
            return new Centre
            {
                Address = dto.Address.ToAddress(),
                Brand = dto.Brand,
                BrandLogoUrl = dto.BrandLogoUrl,
                CentreNumber = dto.CentreNumber,
                Name = dto.Name,
                PrimaryEmailAddress = dto.PrimaryEmailAddress.ToCentreEmailAddress(),
                PrimaryImage = dto.PrimaryImage,
                PrimaryPhoneNumber = dto.PrimaryPhoneNumber.ToPhoneNumber(),
                TaxNumberSettings = dto.TaxNumberSettings.ToTaxNumberSetting(),
                UtcOffset = dto.UtcOffset,
                TimeZoneId = dto.TimeZoneId,
                Closes = dto.Closes,
                Description = dto.Description,
                Language = dto.Language.ToLanguage(),
                FeatureIds = dto.FeatureIds,
                Features = dto.Features.ToCentreFeatures(),
                Latitude = dto.Latitude,
                Longitude = dto.Longitude,
                OpeningHours = dto.OpeningHours.ToOpeningHours(),
                Opens = dto.Opens,
                IsOpsCentre = dto.IsOpsCentre,
                DateOpened = dto.DateOpened,
                DateClosed = dto.DateClosed,
                Distance = dto.Distance,
                DistanceUnit = dto.DistanceUnit.ToDistanceUnit(),
                CentreOptions = dto.CentreOptions.ToCentreOptions()
            };
        }

        /// <summary>
        /// IsComingSoon is the negation of IsOpenedDateInThePast, so a centre whose opening date is
        /// not yet past is flagged as coming soon.
        /// </summary>
        public static CentreItemModel GetCentreDetailsForTooltip(this Centre centre)
        {
            // The centre is read without a null check, so the caller must pass one. Only display
            // fields are taken: the image comes from PrimaryImage and the logo from BrandLogoUrl.
            return new CentreItemModel
            {
                Name = centre.Name,
                CentreNumber = centre.CentreNumber,
                Address = centre.Address,
                Image = centre.PrimaryImage,
                BrandLogo = centre.BrandLogoUrl,
                IsComingSoon = !centre.IsOpenedDateInThePast
            };
        }

        public static IEnumerable<CentreRole> ToCentreRoleList(this IEnumerable<CentreRoleDto>? dtos)
        {
            // A null input gives an empty sequence rather than null, so callers can enumerate the
            // result without checking.
            if (dtos is null)
            {
                return Enumerable.Empty<CentreRole>();
            }

            // Lazy projection; the mapping is repeated each time the sequence is enumerated.
            return dtos.Select(dto => new CentreRole
            {
                CentreNumber = dto.CentreNumber,
                CentreName = dto.CentreName,
                IsOpsCentre = dto.IsOpsCentre,
                CountryIsoCode = dto.CountryIsoCode,
                CountryName = dto.CountryName,
                IsAdmin = dto.IsAdmin
            });
        }

        /// <summary>
        /// Builds the same CentreKeyContacts shape as ToCentreKeyContactsList, but it maps the
        /// nested key contacts inline here. The other path goes through ToCentreKeyContacts and
        /// ToKeyContactList. Each KeyContact's role is cast by numeric value into ContactRoleType.
        /// </summary>
        public static IEnumerable<CentreKeyContacts> ToContactRoles(this IEnumerable<CentreKeyContactsDto>? dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<CentreKeyContacts>();
            }

            // Lazy outer projection; the nested key contacts are materialised per item, and a null
            // contact list stays null.
            return dtos.Select(dto => new CentreKeyContacts()
            {
                CentreNumber = dto.CentreNumber,
                FinancialAccountId = dto.FinancialAccountId,
                CentreName = dto.CentreName,
                CountryIsoCode = dto.CountryIsoCode,
                IsOpsCentre = dto.IsOpsCentre,
                UseDefault = dto.UseDefault,

                KeyContacts = dto.KeyContacts?.Select(x => new KeyContact
                {
                    ContactId = x.ContactId,
                    ContactRoleId = (global::GalroNex.Pantheon.Models.Models.Contacts.ContactRoleType)x.ContactRoleId
                }).ToList()
            });
        }

        public static IEnumerable<CentreFeature> ToCentreFeatures(this IEnumerable<CentreFeatureDto>? dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<CentreFeature>();
            }

            // Each name is looked up in the Translator under "Centre_Feature_Name_" plus the id;
            // for example, id 12 reads the key Centre_Feature_Name_12. The server's name is used
            // only when that lookup returns null. The list is materialised, so the lookups run
            // once, at mapping time.
            return dtos.Select(x =>
                    new CentreFeature
                    {
                        Id = x.Id,
                        IsDeleted = x.IsDeleted,
                        Name = Translator.Instance["Centre_Feature_Name_" + x.Id] ?? x.Name
                    })
                .ToList();
        }

        public static IEnumerable<OpeningHours> ToOpeningHours(this IEnumerable<OpeningHoursDto>? dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<OpeningHours>();
            }

            // Fields are copied one for one into a materialised list. Order and DayOfWeekId are
            // passed through and the list is not sorted here, so any ordering of days is left to
            // whoever displays it.
            return dtos.Select(x => new OpeningHours()
            {
                Name = x.Name,
                IsDeleted = x.IsDeleted,
                Id = x.Id,
                ClosingTime = x.ClosingTime,
                DayOfWeekId = x.DayOfWeekId,
                OpeningTime = x.OpeningTime,
                Order = x.Order
            }).ToList();
        }

        public static CentreOptions? ToCentreOptions(this CentreOptionsDto? dto)
        {
            // Missing options stay null, so a Centre can carry null CentreOptions and readers of
            // these flags need to allow for that.
            if (dto == null)
            {
                return null;
            }

            return new CentreOptions
            {
                IsCpaEnabled = dto.IsCpaEnabled,
                IsHccEnabled = dto.IsHccEnabled,
                IsPspEnabled = dto.IsPspEnabled,
                IsSoaEnabled = dto.IsSoaEnabled,
                StatementBalancePaymentEnabled = dto.StatementBalancePaymentEnabled,
                WebBookable = dto.WebBookable
            };
        }

        public static CentreEmailAddress? ToCentreEmailAddress(this CentreEmailAddressDto? dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Only the address string is carried over into the model.
            return new CentreEmailAddress {Email = dto.Email};
        }

        public static CentreKeyContacts? ToCentreKeyContacts(this CentreKeyContactsDto? dto)
        {
            if (dto == null)
            {
                return null;
            }

            // KeyContacts goes through ToKeyContactList and is then materialised with ToList.
            // ToContactRoles instead builds the KeyContact items inline and keeps a null list as
            // null.
            return new CentreKeyContacts()
            {
                CentreNumber = dto.CentreNumber,
                FinancialAccountId = dto.FinancialAccountId,
                CentreName = dto.CentreName,
                CountryIsoCode = dto.CountryIsoCode,
                IsOpsCentre = dto.IsOpsCentre,
                UseDefault = dto.UseDefault,
                KeyContacts = dto.KeyContacts.ToKeyContactList().ToList()
            };
        }

        public static IEnumerable<CentreKeyContacts> ToCentreKeyContactsList(this IEnumerable<CentreKeyContactsDto>? dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<CentreKeyContacts>();
            }

            // Lazily projected; each enumeration remaps the DTOs, and null entries produce null
            // items.
            return dtos.Select(dto => dto.ToCentreKeyContacts());
        }

        public static CentreBase? ToCentreBase(this CentreBaseDto? dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Only the name and centre number are mapped; every other centre detail is absent from
            // this lighter model.
            return new CentreBase()
            {
                Name = dto.Name,
                CentreNumber = dto.CentreNumber
            };
        }

        public static CentreWorkingSchedule? ToCentreWorkingSchedule(this CentreWorkingScheduleDto? dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Unavailability is projected without a null check, so the DTO must supply a list,
            // even an empty one. Each entry keeps its reason and date, and the result is
            // materialised.
            return new CentreWorkingSchedule()
            {
                CentreNumber = dto.CentreNumber,
                HasAvailableSlot = dto.HasAvailableSlot,
                NextAvailableSlot = dto.NextAvailableSlot,
                NextAvailableSlotUtc = dto.NextAvailableSlotUtc,
                Unavailability = dto.Unavailability.Select(u => new CentreUnavailability
                {
                    Reason = u.Reason,
                    Date = u.Date
                }).ToList()
            };
        }

        /// <summary>
        /// ProductOfInterest is sent as its integer enum value, so the enum's numeric values must
        /// match the server's.
        /// </summary>
        public static EnquiryDto? ToEnquiryDto(this Enquiry? model)
        {
            // RequestType and BookingDuration go through the switches further down the class. An
            // unmapped request type throws NotSupportedException, while an unmapped booking
            // duration quietly becomes null.
            return model == null
                ? null
                : new EnquiryDto
                {
                    ContactRequestType = model.RequestType.ToContactRequestTypeDto(),
                    Email = model.Email,
                    FirstName = model.FirstName,
                    LastName = model.LastName,
                    MessageText = model.MessageText,
                    Phone = model.Phone,
                    PhoneDialingCode = model.PhoneDialingCode,
                    PreferredApptDateTime = model.PreferredApptDateTime,
                    ProductOfInterest = (int)model.ProductOfInterest,
                    AgreesToReceiveOffersAndCommunications = model.AgreesToReceiveOffersAndCommunications,
                    NumberOfPeople = model.NumberOfPeople,
                    BookingDuration = model.BookingDuration.ToDto(),
                    CompanyName = model.CompanyName
                };
        }

        /// <summary>
        /// The nested enquiry is converted with the same null handling, so a request without an
        /// enquiry sends a null Enquiry.
        /// </summary>
        public static EnquiryRequestDto? ToEnquiryRequestDto(this EnquiryRequest? model)
        {
            return model == null
                ? null
                : new EnquiryRequestDto {CentreName = model.CentreName, Enquiry = model.Enquiry.ToEnquiryDto()};
        }

        public static ContactRequestTypeDto ToContactRequestTypeDto(this ContactRequestType model)
        {
            // Every ContactRequestType member must have a case here; adding a member without a
            // case makes mapping an enquiry of that type throw NotSupportedException at send time.
            return model switch
            {
                ContactRequestType.Unknown => ContactRequestTypeDto.Unknown,
                ContactRequestType.InformationRequest => ContactRequestTypeDto.InformationRequest,
                ContactRequestType.Appointment => ContactRequestTypeDto.Appointment,
                ContactRequestType.MissedConnection => ContactRequestTypeDto.MissedConnection,
                ContactRequestType.HubspotChat => ContactRequestTypeDto.HubspotChat,
                ContactRequestType.None => ContactRequestTypeDto.None,
                ContactRequestType.Callback => ContactRequestTypeDto.Callback,
                ContactRequestType.CentreVisit => ContactRequestTypeDto.CentreVisit,
                ContactRequestType.ContactTheCentre => ContactRequestTypeDto.ContactTheCentre,
                ContactRequestType.SubmitEnquiry => ContactRequestTypeDto.SubmitEnquiry,
                _ => throw new NotSupportedException($"{model} is Not supported type"),
            };
        }

        public static CentreAvailabilityRequestDto? ToCentreAvailabilityRequestDto(
            this CentreAvailabilityRequest? data)
        {
            if (data == null)
            {
                return null;
            }

            // InventoryTypeId and ProductTypeId both come from the same ProductTypeId, once as a
            // plain int and once cast to the DTO enum, so both rely on the numeric values lining
            // up. A null RoomConfigurationId is sent as 0; for example, a search with no room
            // configuration chosen sends RoomConfigurationId 0.
            return new CentreAvailabilityRequestDto
            {
                From = data.From,
                To = data.To,
                InventoryTypeId = (int)data.ProductTypeId,
                ProductTypeId = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto)data.ProductTypeId,
                NumberOfPeople = data.NumberOfPeople,
                RoomConfigurationId = data.RoomConfigurationId ?? 0,
                Location = data.Location.ToLocationDto(),
                BookingId = data.BookingId,
                FeatureIds = data.FeatureIds
            };
        }

        /// <summary>
        /// Straight copy of the search fields; nothing is defaulted or validated here.
        /// </summary>
        public static CentreSearchRequestDto? ToCentreSearchRequestDto(this CentreSearchRequest centreSearchRequest)
        {
            // The parameter is not marked nullable, but a null request is still checked and gives
            // a null DTO.
            if (centreSearchRequest == null)
            {
                return null;
            }

            // Paging, sort, coordinates, date and feature ids are copied one for one. FeatureIds
            // is passed as the same collection the request holds.
            return new CentreSearchRequestDto
            {
                DateTo = centreSearchRequest.DateTo,
                Latitude = centreSearchRequest.Latitude,
                Longitude = centreSearchRequest.Longitude,
                Page = centreSearchRequest.Page,
                PageSize = centreSearchRequest.PageSize,
                SearchText = centreSearchRequest.SearchText,
                SortBy = centreSearchRequest.SortBy,
                FeatureIds = centreSearchRequest.FeatureIds
            };
        }

        public static IEnumerable<CentreGeoInfo> ToCentreGeoInfo(
            this IEnumerable<CentreGeoInfoDto>? centreGeoInfoDto)
        {
            if (centreGeoInfoDto == null)
            {
                return Enumerable.Empty<CentreGeoInfo>();
            }

            // Only the centre number and coordinates are kept, in a materialised list.
            return centreGeoInfoDto.Select(x => new CentreGeoInfo
            {
                CentreNumber = x.CentreNumber,
                Latitude = x.Latitude,
                Longitude = x.Longitude
            }).ToList();
        }

        public static LocationDto? ToLocationDto(this SearchLocation? data)
        {
            if (data == null)
            {
                return null;
            }

            // The location name travels with the coordinates unchanged.
            return new LocationDto
            {
                Latitude = data.Latitude,
                Longitude = data.Longitude,
                Name = data.Name
            };
        }

        public static CentreAvailabilityWithGeocoding? ToCentreAvailabilityWithGeocoding(
            this CentreAvailabilityWithGeocodingDto? dto)
        {
            if (dto == null)
            {
                return null;
            }

            // SearchStartingPoint is never null, because its helpers return empty objects for
            // missing input. PagedResult can be null when either the page or its Results is
            // missing.
            return new CentreAvailabilityWithGeocoding
            {
                SearchStartingPoint = dto.SearchStartingPoint.ToStartingPointDetails(),
                PagedResult = dto.PagedResult.ToPagedList()
            };
        }

        private static PagedList<CentreAvailability>? ToPagedList(
            this PagedListDto<CentreAvailabilityDto>? dto)
        {
            // A page whose Results is null is treated as no page at all, so callers get null and
            // never a PagedList with null Results.
            if (dto == null || dto.Results == null)
            {
                return null;
            }

            // Results is known to be non-null here because of the check above. The continuation
            // token and the counts are copied unchanged.
            return new PagedList<CentreAvailability>
            {
                ContinuationToken = dto.ContinuationToken,
                Page = dto.Page,
                PageSize = dto.PageSize,
                Results = dto.Results.ToCentreAvailability(),
                TotalCount = dto.TotalCount,
                TotalPages = dto.TotalPages
            };
        }

        /// <summary>
        /// Converts one search result; prices and distance use their own converters, and a null
        /// centre yields a null Centre.
        /// </summary>
        public static CentreAvailability? GetCentreAvailability(this CentreAvailabilityDto? pagedResultDto)
        {
            if (pagedResultDto == null)
            {
                return null;
            }

            // LowestLocalPrice and LowestPrice each go through ToPrice on their own. Distance uses
            // ToDistance, which can throw on an unknown unit and fail the whole result.
            return new CentreAvailability
            {
                Centre = pagedResultDto.Centre.ToCentre(),
                IsAvailable = pagedResultDto.IsAvailable,
                Distance = pagedResultDto.Distance.ToDistance(),
                IsProvisional = pagedResultDto.IsProvisional,
                LowestLocalPrice = pagedResultDto.LowestLocalPrice.ToPrice(),
                LowestPrice = pagedResultDto.LowestPrice.ToPrice(),
                IsVcSuitable = pagedResultDto.IsVcSuitable
            };
        }

        /// <summary>
        /// Returns an empty object rather than null so the caller can read nested geometry without
        /// null checks; the same holds for the geometry and location helpers below.
        /// </summary>
        private static StartingPointDetails ToStartingPointDetails(this StartingPointDetailsDto? dto)
        {
            if (dto == null)
            {
                return new StartingPointDetails();
            }

            // Geometry comes from ToStartingPointGeometry, which yields an empty geometry when the
            // DTO has none, so Geometry is never null.
            return new StartingPointDetails
            {
                FormattedAddress = dto.FormattedAddress,
                Geometry = dto.Geometry.ToStartingPointGeometry(),
                PlaceId = dto.PlaceId
            };
        }

        private static StartingPointGeometry ToStartingPointGeometry(this StartingPointGeometryDto? dto)
        {
            if (dto == null)
            {
                return new StartingPointGeometry();
            }

            // Location and viewport are mapped independently. A missing location gives an empty
            // StartingPointLocation while the viewport may still be filled, and the reverse.
            var geometry = new StartingPointGeometry
            {
                Location = dto.Location.ToStartingPointLocation(),
                Viewport = dto.Viewport.ToStartingPointViewport()
            };

            return geometry;
        }

        private static StartingPointLocation ToStartingPointLocation(
            this StartingPointLocationDto? dto)
        {
            if (dto == null)
            {
                return new StartingPointLocation();
            }

            // Coordinates are copied with no range check.
            return new StartingPointLocation
            {
                Lat = dto.Lat,
                Lng = dto.Lng,
            };
        }

        private static Viewport ToStartingPointViewport(this ViewportDto? dto)
        {
            // Both corners are needed to form a viewport; if either is missing an empty Viewport
            // is returned instead of a half-filled one.
            if (dto == null || dto.Northeast == null || dto.Southwest == null)
            {
                return new Viewport();
            }

            // Each corner is copied into its own model type, one for the north-east corner and one
            // for the south-west.
            return new Viewport
            {
                Northeast = new Northeast
                {
                    Lat = dto.Northeast.Lat,
                    Lng = dto.Northeast.Lng,
                },
                Southwest = new Southwest
                {
                    Lat = dto.Southwest.Lat,
                    Lng = dto.Southwest.Lng,
                }
            };
        }

        private static IEnumerable<CentreAvailability>? ToCentreAvailability(
            this IEnumerable<CentreAvailabilityDto> dtos)
        {
            // Materialised once so each element is mapped a single time; entries mapped from null
            // DTOs stay in the list as null.
            return dtos.Select(x => x.GetCentreAvailability()).ToList();
        }

        public static Distance? ToDistance(this DistanceDto? dto)
        {
            if (dto == null)
            {
                return null;
            }

            // The unit goes through ToDistanceUnit and throws on an unknown unit; the numeric
            // value is copied as is.
            return new Distance {Unit = dto.Unit.ToDistanceUnit(), Value = dto.Value};
        }

        public static DistanceUnit ToDistanceUnit(this DistanceUnitDto dto)
        {
            // Unlike the optional lookups in this class, an unknown unit throws, so a new server
            // unit fails the whole centre or availability mapping that contains it.
            return dto switch
            {
                DistanceUnitDto.Kilometers => DistanceUnit.Kilometers,
                DistanceUnitDto.Miles => DistanceUnit.Miles,
                DistanceUnitDto.Meters => DistanceUnit.Meters,
                DistanceUnitDto.M => DistanceUnit.M,
                DistanceUnitDto.Km => DistanceUnit.Km,
                DistanceUnitDto.Mi => DistanceUnit.Mi,
                _ => throw new NotSupportedException($"{dto} is an unsupported distance unit")
            };
        }

        /// <summary>
        /// The return type is nullable, but a null input gives an empty sequence here, never null.
        /// </summary>
        public static IEnumerable<Centre>? ToCentreList(this IEnumerable<CentreDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<Centre>();
            }

            // Lazy projection; null DTOs in the input become null centres in the result.
            return dtos.Select(x => x.ToCentre());
        }

        public static InventoryAvailabilityRequestDto? ToAvailabilityRequestDto(
            this InventoryAvailabilityRequest? model)
        {
            if (model is null)
            {
                return null;
            }

            // A missing RoomConfigurationId is sent as 0, the same as in
            // ToCentreAvailabilityRequestDto. The slot, temporary reservation and booking ids are
            // copied as given.
            return new InventoryAvailabilityRequestDto
            {
                RoomConfigurationId = model.RoomConfigurationId ?? 0,
                NumberOfPeople = model.NumberOfPeople,
                InventoryTypeId = model.InventoryTypeId,
                From = model.From,
                To = model.To,
                SlotId = model.SlotId,
                TemporaryReservationId = model.TemporaryReservationId,
                BookingId = model.BookingId
            };
        }

        public static InventoryAvailabilityBreakdownRequestDto? ToAvailabilityBreakdownRequestDto(
            this InventoryAvailabilityBreakdownRequest? model)
        {
            if (model is null)
            {
                return null;
            }

            // The model's Date is sent under the DTO's DateAvailability name.
            return new InventoryAvailabilityBreakdownRequestDto
            {
                NumberOfPeople = model.NumberOfPeople,
                DateAvailability = model.Date,
                IncludeUnavailable = model.IncludeUnavailable
            };
        }

        /// <summary>
        /// The DTO's CenterNumber feeds the model's CentreNumber. The room configuration and price
        /// go through ToIdNamePair and ToPrice.
        /// </summary>
        public static IEnumerable<InventoryAvailability>? ToInventoryAvailability(
            this IEnumerable<InventoryAvailabilityDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<InventoryAvailability>();
            }

            // Not materialised, so the mapping runs again on every enumeration of the result.
            return dtos.Select(dto => new InventoryAvailability
            {
                Name = dto.Name,
                CentreNumber = dto.CenterNumber,
                Location = dto.Location,
                RoomConfiguration = dto.RoomConfiguration.ToIdNamePair(),
                Capacity = dto.Capacity,
                Characteristics = dto.Characteristics,
                Price = dto.Price.ToPrice(),
                InventoryId = dto.InventoryId
            });
        }

        public static List<WorkspaceAvailability> ToWorkspaceAvailabilityList(
            this IEnumerable<WorkspaceAvailabilityDto>? dtos)
        {
            if (dtos is null)
            {
                // A null input gives a new empty list instead of null, so callers can add to it or
                // count it directly.
                return new List<WorkspaceAvailability>();
            }

            // Null entries in the input become null items in the returned list.
            return dtos.Select(ToWorkspaceAvailability).ToList();
        }

        public static WorkspaceAvailability? ToWorkspaceAvailability(this WorkspaceAvailabilityDto? dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Type is mapped from the DTO's Type by ToWorkspaceType. ProductVariantType is the
            // translated label from GetProductVariantType, and the raw ProductVariantTypeId is
            // kept beside it, so the id survives even when no label exists.
            return new WorkspaceAvailability()
            {
                Name = dto.Name,
                CentreNumber = dto.CentreNumber,
                Type = ToWorkspaceType(dto.Type),
                ProductVariantType = GetProductVariantType(dto.ProductVariantTypeId),
                ProductVariantTypeId = dto.ProductVariantTypeId,
                RoomConfiguration = dto.RoomConfiguration.ToIdNamePair(),
                Capacity = dto.Capacity,
                Characteristics = dto.Characteristics,
                Price = dto.Price.ToPrice(),
                WorkspacePriceReferenceToken = dto.WorkspacePriceReferenceToken,
                WorkspaceImageURL = dto.WorkspaceImageURL,
                IsVcSuitable = dto.IsVcSuitable
            };
        }

        public static string? GetProductVariantType(int? productVariantTypeId)
        {
            // A missing variant id means no label; the caller still copies the raw id separately,
            // so null here does not lose the value.
            if (productVariantTypeId == null) return null;
            // Casts the raw id to MeetingRoomType; only HotDesk, FixedDesk and MeetingRoom get a
            // translated label, and any other id, including one with no matching enum member,
            // falls to the default and yields null rather than throwing.
            switch ((MeetingRoomType) productVariantTypeId.Value)
            {
                // Hot desk, fixed desk and meeting room read fixed keys from Words.
                case MeetingRoomType.HotDesk:
                    return Translator.Instance[Words.HOTDESK_LABEL];
                case MeetingRoomType.FixedDesk:
                    return Translator.Instance[Words.FIXED_DESK_LABEL];
                case MeetingRoomType.MeetingRoom:
                    return Translator.Instance[Words.MEETING_ROOM_LABEL];
                // These three variants use the enum member's description as the translation key,
                // so they also get a translated label.
                case MeetingRoomType.Interior:
                case MeetingRoomType.PremiumView:
                case MeetingRoomType.ExternalView:
                    return Translator.Instance[((MeetingRoomType) productVariantTypeId.Value).GetDescription()];
                default:
                    return null;
            }
        }

        public static CentreAvailabilitySearchDefaults? ToCentreAvailabilitySearchDefaults(
            this CentreAvailabilitySearchDefaultsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // The scalar defaults are copied unchanged. NumberOfPeoplePerProduct keeps every key
            // and maps each value through ToCentreAvailabilitySearchNumberOfPeople, and a null
            // dictionary stays null.
            return new CentreAvailabilitySearchDefaults
            {
                WorkspaceTypeId = dto.WorkspaceTypeId,
                NumberOfPeople = dto.NumberOfPeople,
                StartTime = dto.StartTime,
                Duration = dto.Duration,
                DurationIncrement = dto.DurationIncrement,
                MaximumAdvanceReservation = dto.MaximumAdvanceReservation,
                EndTime = dto.EndTime,
                NumberOfPeoplePerProduct =
                    dto.NumberOfPeoplePerProduct?.ToDictionary(x => x.Key, x => x.Value.ToCentreAvailabilitySearchNumberOfPeople())
            };
        }

        public static CentreAvailabilitySearchNumberOfPeople? ToCentreAvailabilitySearchNumberOfPeople(
            this CentreAvailabilitySearchNumberOfPeopleDto dto)
        {
            // A null entry in the per-product dictionary maps to a null value under the same key.
            if (dto == null) return null;

            // Min, Max and Default are copied without checking that Default lies between Min and
            // Max.
            return new CentreAvailabilitySearchNumberOfPeople
            {
                Min = dto.Min,
                Max = dto.Max,
                Default = dto.Default
            };
        }

        public static IEnumerable<WorkspaceType> ToWorkspaceTypes(this IEnumerable<WorkspaceTypeDto>? dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<WorkspaceType>();
            }

            // Null entries become null items; a null input gives an empty sequence.
            return dtos.Select(ToWorkspaceType).ToList();
        }

        public static WorkspaceType? ToWorkspaceType(this WorkspaceTypeDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // The displayed Name is a translation keyed by the description of the id read as a
            // ProductType, while the server's own name is kept in TypeName. The people limits and
            // duration settings are copied unchanged.
            return new WorkspaceType
            {
                Name = Translator.Instance[((ProductType) dto.Id).GetDescription()],
                Id = dto.Id,
                MinNumberOfPeople = dto.MinNumberOfPeople,
                MaxNumberOfPeople = dto.MaxNumberOfPeople,
                MinBookingDuration = dto.MinBookingDuration,
                BookingDurationIncrement = dto.BookingDurationIncrement,
                TypeName = dto.Name
            };
        }
        
        public static CentreWithGeocoding? ToCentreWithGeocoding(this CentreWithGeocodingDto centreWithGeocodingDto)
        {
            if (centreWithGeocodingDto == null)
            {
                return null;
            }

            // Uses the same starting-point helpers as ToCentreAvailabilityWithGeocoding, so
            // SearchStartingPoint is never null here either.
            return new CentreWithGeocoding
            {
                SearchStartingPoint = centreWithGeocodingDto.SearchStartingPoint.ToStartingPointDetails(),
                PagedResult = centreWithGeocodingDto.PagedResult.ToCentrePagedList()
            };
        }

        public static PagedList<Centre>? ToCentrePagedList(
            this PagedListDto<CentreDto>? dtos)
        {
            if (dtos == null)
            {
                return null;
            }

            // Unlike ToPagedList, a null Results does not drop the page: the page is returned with
            // null Results. The lazy ToCentreList output is materialised here, so each centre is
            // mapped once.
            return new PagedList<Centre>
            {
                Page = dtos.Page,
                PageSize = dtos.PageSize,
                TotalPages = dtos.TotalPages,
                TotalCount = dtos.TotalCount,
                Results = dtos.Results?.ToCentreList()?.ToList(),
                ContinuationToken = dtos.ContinuationToken
            };
        }

        /// <summary>
        /// The request is read without a null check, so the caller must pass one. SortBy is sent as
        /// its ToString text, while SortDirection is cast by numeric value, so the two direction
        /// enums must share their numbers.
        /// </summary>
        public static FavouriteCentresRequestDto ToFavouriteCentresRequestDto(this FavouriteCentresRequest request)
            => new FavouriteCentresRequestDto()
            {
                Page = request.Page,
                PageSize = request.PageSize,
                SortBy = request.SortBy.ToString(),
                SortDirection = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.SortDirectionDto)request.SortDirection
            };

        /// <summary>
        /// Unmapped or null durations become null, so the enquiry is sent without a booking
        /// duration instead of failing.
        /// </summary>
        private static BookingDurationTypeDto? ToDto(this BookingDurationType? durationType) => durationType switch
        {
            BookingDurationType.Hourly => BookingDurationTypeDto.Hourly,
            BookingDurationType.Daily => BookingDurationTypeDto.Daily,
            BookingDurationType.Weekly => BookingDurationTypeDto.Weekly,
            BookingDurationType.LessThanAMonth => BookingDurationTypeDto.LessThanAMonth,
            BookingDurationType.UpToAYear => BookingDurationTypeDto.UpToAYear,
            BookingDurationType.MoreThanAYear => BookingDurationTypeDto.MoreThanAYear,
            _ => null
        };
    }
}
