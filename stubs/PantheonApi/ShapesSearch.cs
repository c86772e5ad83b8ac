// Stand-in for the app's REST backend: search, booking, purchase and onboarding records shaped as the app's DTOs (GalroNex.Pantheon.Api.PantheonApi/src/Dto), serialized camelCase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PantheonApi
{
    public static class ShapesSearch
    {
        private static readonly Dictionary<string, int> AgreementMonths = new(StringComparer.OrdinalIgnoreCase)
        {
            ["SemiAnnualRange"] = 6, ["AnnualRange"] = 12, ["BiAnnualRange"] = 24, ["MonthToMonth"] = 1
        };

        /// <summary>CentreDto with the distance from a search point, in the unit given ("km" or "mi").</summary>
        public static JsonNode Centre(Store store, Centre c, double? distance, string unit)
        {
            var node = JsonSerializer.SerializeToNode(Shapes.Centre(store, c), Store.Json);
            node["distance"] = distance ?? 0.0;
            node["distanceUnit"] = unit;
            return node;
        }

        /// <summary>PriceDto (also BookingPriceDto without modifiers).</summary>
        public static object Price(Centre c, decimal amountExTax, decimal unitPrice, string unit = "Hour", int unitId = 1)
        {
            var tax = Math.Round(amountExTax * c.TaxRate, 2);
            return new
            {
                amountExTax,
                tax,
                totalPrice = amountExTax + tax,
                totalDiscount = 0m,
                unit = new { id = unitId, name = unit },
                unitPrice,
                unitDiscount = 0m,
                currency = c.Currency,
                countryIsoCode = c.Address?.CountryIsoCode
            };
        }

        public static object RoomPrice(Centre c, Room room, DateTime startUtc, DateTime endUtc) =>
            Price(c, Store.RoomAmount(room, startUtc, endUtc), room.IsCommunityMeetingRoom ? 0m : room.HourlyPrice);

        /// <summary>StartingPointDetailsDto of a geocoded place.</summary>
        public static object StartingPoint(Place p)
        {
            if (p == null)
            {
                return null;
            }

            var lat = (float)p.Latitude;
            var lng = (float)p.Longitude;
            return new
            {
                formattedAddress = p.FormattedAddress ?? p.Name,
                placeId = "place-" + p.Name.ToLowerInvariant().Replace(' ', '-'),
                geometry = new
                {
                    location = new { lat, lng },
                    locationType = "APPROXIMATE",
                    viewport = new { northeast = new { lat = lat + 0.1f, lng = lng + 0.1f }, southwest = new { lat = lat - 0.1f, lng = lng - 0.1f } }
                }
            };
        }

        /// <summary>IdNamePairDto of a room's configuration.</summary>
        public static object RoomConfiguration(Room r) => new { id = r.RoomConfigurationId ?? 0, name = r.ConfigurationDescription };

        private static List<string> Characteristics(Room r) =>
            new List<string> { r.ConfigurationDescription, r.Capacity.ToString(CultureInfo.InvariantCulture) + " people" }.Where(s => s != null).ToList();

        /// <summary>Centres.InventoryAvailabilityDto.</summary>
        public static object Inventory(Centre c, Room r, DateTime startUtc, DateTime endUtc) => new
        {
            name = r.Name,
            centerNumber = c.CentreNumber,
            location = c.Name,
            roomConfiguration = RoomConfiguration(r),
            capacity = r.Capacity,
            characteristics = Characteristics(r),
            price = RoomPrice(c, r, startUtc, endUtc),
            inventoryId = r.Id
        };

        /// <summary>WorkspaceAvailabilityDto; the price reference token names the room.</summary>
        public static object Workspace(Centre c, Room r, DateTime startUtc, DateTime endUtc) => new
        {
            name = r.Name,
            centreNumber = c.CentreNumber,
            type = new
            {
                id = (long)r.ProductTypeId,
                name = r.RoomType,
                minNumberOfPeople = 1L,
                maxNumberOfPeople = (long)r.Capacity,
                minBookingDuration = TimeSpan.FromMinutes(30),
                bookingDurationIncrement = TimeSpan.FromMinutes(30)
            },
            productVariantType = r.RoomType,
            productVariantTypeId = (int?)r.ProductTypeId,
            roomConfiguration = RoomConfiguration(r),
            capacity = r.Capacity,
            characteristics = Characteristics(r),
            price = RoomPrice(c, r, startUtc, endUtc),
            workspacePriceReferenceToken = "room-" + r.Id.ToString(CultureInfo.InvariantCulture),
            workspaceImageURL = c.PrimaryImage,
            isVcSuitable = false
        };

        /// <summary>AvailableInventoryInfoDto with the given availability windows.</summary>
        public static object AvailableInventory(Centre c, Room r, IEnumerable<object> availabilities, DateTime priceStartUtc, DateTime priceEndUtc) => new
        {
            countryIsoCode = c.Address?.CountryIsoCode,
            price = RoomPrice(c, r, priceStartUtc, priceEndUtc),
            localPrice = RoomPrice(c, r, priceStartUtc, priceEndUtc),
            centreNumber = c.CentreNumber,
            isPrePaidVisit = false,
            capacity = r.Capacity,
            location = c.Name,
            inventoryConfigurationTypeId = r.RoomConfigurationId,
            productVariantId = (int?)null,
            roomTypeId = r.ProductTypeId,
            discountPercentage = 0m,
            roomConfiguration = RoomConfiguration(r),
            inventoryName = r.Name,
            inventoryId = r.Id,
            isCommunityMeetingRoom = r.IsCommunityMeetingRoom,
            availabilities = availabilities.ToList(),
            isVcSuitable = false
        };

        /// <summary>AvailabilityInfoDto (local times).</summary>
        public static object Availability(Centre c, DateTime startUtc, DateTime endUtc, bool free, bool open) => new
        {
            from = Store.LocalOf(c, startUtc),
            to = Store.LocalOf(c, endUtc),
            isAvailable = free,
            unavailableReason = free ? null : open ? "Booked" : "Closed",
            saleStatusId = (int?)null,
            salesStatusId = (int?)null,
            endSaleTypeId = (int?)null,
            isOpen = open
        };

        /// <summary>TemporaryReservation.ServiceDto.</summary>
        public static object Service(Centre c, CentreService s) => new
        {
            id = s.Id,
            name = s.Name,
            commonName = s.Name,
            description = s.Description,
            serviceDeliveryType = new { id = s.DeliveryTypeId, name = s.DeliveryTypeName },
            requiresAdvanceNotice = true,
            isVariablePrice = false,
            mustMatchDelegates = s.PerPerson,
            price = Price(c, s.UnitPrice, s.UnitPrice, s.PerPerson ? "Person" : "Item", s.PerPerson ? 2 : 3)
        };

        /// <summary>ServiceReservationDto of a service ordered on a booking.</summary>
        public static object BookedService(Store store, Centre c, BookedService b)
        {
            var s = store.CentreServices.FirstOrDefault(x => x.Id == b.ServiceId);
            var price = Price(c, (s?.UnitPrice ?? 0m) * b.Quantity, s?.UnitPrice ?? 0m, s?.PerPerson == true ? "Person" : "Item", s?.PerPerson == true ? 2 : 3);
            return new
            {
                serviceId = b.ServiceId,
                name = s?.Name,
                // Each serving's time of day ("HH:mm"), the form the app reads back (ServiceMapper.ToServingModels); it sends them as whole dates.
                deliveryTimes = b.DeliveryTimes.Select(t => DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("HH:mm", CultureInfo.InvariantCulture) : t).ToList(),
                startTime = b.StartTime,
                endTime = b.EndTime,
                quantity = b.Quantity,
                serviceDeliveryType = s == null ? null : new { id = s.DeliveryTypeId, name = s.DeliveryTypeName },
                price,
                localPrice = price,
                serviceSaleId = (int?)b.ServiceSaleId,
                categoryId = s?.CategoryId,
                categoryName = s?.CategoryName
            };
        }

        /// <summary>BookingServicesDto: the centre's services and those ordered on the booking.</summary>
        public static object BookingServices(Store store, Booking b)
        {
            var c = store.Centre(b.CentreNumber);
            store.BookingExtras.TryGetValue(b.Id, out var extra);
            return new
            {
                availableServices = store.CentreServices.Select(s => Service(c, s)).ToList(),
                bookedServices = (extra?.Services ?? new List<BookedService>()).Select(s => BookedService(store, c, s)).ToList()
            };
        }

        /// <summary>SlotDto (local start and end times).</summary>
        public static object Slot(Store store, Centre c, ReservationSlot s, bool? unavailable = null)
        {
            var room = c.Rooms.First(r => r.Id == s.RoomId);
            return new
            {
                id = s.Id,
                imageUrl = c.PrimaryImage,
                reservationReference = s.ReservationReference,
                expiry = s.ExpiresUtc,
                workspaceTypeId = s.WorkspaceTypeId,
                inventoryConfiguration = new
                {
                    id = (room.RoomConfigurationId ?? 0).ToString(CultureInfo.InvariantCulture),
                    inventoryConfigurationTypeId = room.RoomConfigurationId,
                    capacity = (int?)room.Capacity,
                    description = room.Name, // the app shows it as the room's name
                    productVariantId = (int?)null,
                    productTypeId = (int?)room.ProductTypeId,
                    productDescription = room.RoomType,
                    roomConfigurationId = room.RoomConfigurationId
                },
                roomConfigurationId = room.RoomConfigurationId,
                roomType = new { id = room.ProductTypeId, name = room.RoomType, description = room.Name, quality = 0 },
                numberOfPeople = s.NumberOfPeople,
                startTime = Store.LocalOf(c, s.StartUtc),
                endTime = Store.LocalOf(c, s.EndUtc),
                isFreeVisit = false,
                isPrePaidVisit = false,
                isOutOfHours = false,
                isUnavailable = unavailable ?? !s.Held,
                inventoryId = room.Id,
                discountPercentage = 0f,
                price = RoomPrice(c, room, s.StartUtc, s.EndUtc),
                availableServices = store.CentreServices.Select(x => Service(c, x)).ToList(),
                priceModifiers = new object[0],
                isProvisional = false
            };
        }

        /// <summary>TemporaryReservationDto.</summary>
        public static object Reservation(Store store, TempReservation r)
        {
            var c = store.Centre(r.CentreNumber);
            return new
            {
                id = r.Id,
                centreNumber = r.CentreNumber,
                slots = r.Slots.Select(s => Slot(store, c, s)).ToList(),
                isConfirmed = r.IsConfirmed,
                confirmation = r.ConfirmedUtc == null ? null : new
                {
                    bookings = r.BookingIds.Select(store.Booking).Where(b => b != null).Select(b => new
                    {
                        id = b.Id,
                        referenceNumber = b.ReferenceNumber.ToString(CultureInfo.InvariantCulture),
                        reservationReference = b.ReferenceNumber.ToString(CultureInfo.InvariantCulture)
                    }).ToList(),
                    paymentCardId = r.PaymentCardId,
                    saleStatus = new { id = 1, name = "Confirmed" },
                    confirmationDate = r.ConfirmedUtc
                },
                cardCentreNumber = (int?)r.CentreNumber,
                centre = Shapes.Centre(store, c),
                bannerMessages = new string[0]
            };
        }

        /// <summary>CancellationEnquiryDto; the booking id is numeric in this DTO.</summary>
        public static object Cancellation(Store store, CancellationRequest x)
        {
            var b = store.Booking(x.BookingId);
            var c = store.Centre(b.CentreNumber);
            var room = c.Rooms.First(r => r.Id == b.RoomId);
            return new
            {
                id = x.Id,
                bookingId = int.TryParse(b.Id, out var n) ? n : 0,
                isCancellationConfirmed = x.Confirmed,
                majorReasonId = x.MajorReasonId,
                minorReasonId = x.MinorReasonId,
                cancellationDate = x.CancellationDate,
                fee = Price(c, x.FeeExTax, x.FeeExTax),
                servicesToPayPrice = Price(c, x.ServicesExTax, x.ServicesExTax),
                unitPrice = (int)Math.Round(room.HourlyPrice),
                unitDiscount = 0.0,
                waivedServiceSaleIds = new int[0],
                userId = (int?)null
            };
        }

        /// <summary>InviteDto (the title travels as "salutation").</summary>
        public static object Invite(Store store, AccountInvitation i)
        {
            var account = store.Account(i.AccountId);
            var inviter = store.Contact(i.InviterContactId);
            return new
            {
                id = i.Id,
                emailAddress = i.Email,
                accountId = i.AccountId,
                accountName = account?.Name,
                inviterContactId = i.InviterContactId,
                inviterContactFirstName = inviter?.FirstName,
                inviterContactLastName = inviter?.LastName,
                inviterContactFullName = inviter == null ? null : inviter.FirstName + " " + inviter.LastName,
                inviterContactEmail = inviter?.Email,
                createDate = i.CreateDate,
                status = i.Status,
                adminAccess = i.AdminAccess,
                firstName = i.FirstName,
                lastName = i.LastName,
                salutation = i.Title
            };
        }

        /// <summary>RegistrationProfileDto (no password back).</summary>
        public static object RegistrationProfile(User u) => new
        {
            id = u.Id,
            email = u.Email,
            title = u.Title,
            firstName = u.FirstName,
            lastName = u.LastName,
            password = (string)null,
            confirmedPassword = (string)null,
            countryIsoCode = u.CountryIsoCode,
            verificationCode = (string)null
        };

        public static int Months(string agreementType) =>
            agreementType != null && AgreementMonths.TryGetValue(agreementType, out var m) ? m
            : int.TryParse(agreementType, out var n) ? (n == 1000 ? 1 : n) : 12;

        public static string AgreementName(string agreementType) =>
            AgreementMonths.Keys.FirstOrDefault(k => string.Equals(k, agreementType, StringComparison.OrdinalIgnoreCase))
            ?? (int.TryParse(agreementType, out var n) ? n switch { 6 => "SemiAnnualRange", 24 => "BiAnnualRange", 1000 => "MonthToMonth", _ => "AnnualRange" } : "AnnualRange");

        /// <summary>Monthly price ex tax: shorter agreements cost more per month; usage days are added at the day price.</summary>
        public static decimal MonthlyAmount(ProductPlan p, string agreementType, int usageDays)
        {
            var factor = Months(agreementType) switch { 1 => 1.15m, 6 => 1.0m, 12 => 0.9m, _ => 0.85m };
            return Math.Round(p.MonthlyPrice * factor + p.DayPrice * usageDays, 2);
        }

        /// <summary>ProductPlanPricingDto, one per usage-day option.</summary>
        public static object PlanPricing(Centre c, ProductPlan p, string agreementType, int usageDays, bool current) => new
        {
            productUsageDays = (int?)usageDays,
            price = Price(c, MonthlyAmount(p, agreementType, usageDays), MonthlyAmount(p, agreementType, usageDays), "Month", 4),
            isDisabled = (bool?)false,
            promoOffer = (string)null,
            id = p.ProductVariantId.ToString(CultureInfo.InvariantCulture) + "-" + usageDays.ToString(CultureInfo.InvariantCulture),
            isCurrentPrice = current
        };

        /// <summary>ProductPlanDetailsDto for one agreement length.</summary>
        public static object PlanDetails(Centre c, ProductPlan p, string agreementType, int? currentUsageDays = null) => new
        {
            productVariantId = p.ProductVariantId,
            minimumTerm = Months(agreementType),
            maxiumumTerm = Months(agreementType),
            imageUrl = p.ImageUrl,
            agreementType = AgreementName(agreementType),
            productVariantContent = new
            {
                productVariantId = p.ProductVariantId,
                name = p.Name,
                subtitle = p.Subtitle,
                description = p.Description,
                iconCode = (string)null,
                iconName = p.IconName,
                productVariantFeatures = p.Features.Select(f => new { description = f, iconCode = (string)null, iconName = "check", explanationRequired = (bool?)false }).ToList()
            },
            productVariantPricings = p.UsageDays.Select(d => PlanPricing(c, p, agreementType, d, d == currentUsageDays)).ToList(),
            options = p.AgreementTypes.Select(a => new
            {
                productVariantId = p.ProductVariantId,
                agreementType = AgreementName(a),
                prices = p.UsageDays.Select(d => PlanPricing(c, p, a, d, false)).ToList()
            }).ToList()
        };

        /// <summary>ProductPlanResponseDto.</summary>
        public static object PlanResponse(Centre c, string productType, IEnumerable<ProductPlan> plans, int? agreementLength, string amendId = null, object remaining = null, bool oncePerPlan = false)
        {
            var list = plans.ToList();
            var agreement = agreementLength == null ? null : AgreementName(agreementLength.Value.ToString(CultureInfo.InvariantCulture));
            var start = DateTime.UtcNow.Date.AddDays(1);
            return new
            {
                centreNumber = (int?)c.CentreNumber,
                productType,
                plans = list.SelectMany(p => p.AgreementTypes.Where(a => agreement == null || string.Equals(AgreementName(a), agreement, StringComparison.OrdinalIgnoreCase))
                    .Select(a => PlanDetails(c, p, a)).Take(oncePerPlan ? 1 : int.MaxValue)).ToList(),
                defaultStartDate = (DateTime?)start,
                countryIsoCode = c.Address?.CountryIsoCode,
                amendId,
                maximumStartDate = (DateTime?)start.AddDays(90),
                agreementLengthsAvailability = AgreementMonths.Keys.ToDictionary(k => k, k => list.Any(p => p.AgreementTypes.Contains(k, StringComparer.OrdinalIgnoreCase))),
                remainingContract = remaining
            };
        }

        /// <summary>PolicyPageContentDto from text sections.</summary>
        public static object PolicyContent(string title, IEnumerable<TextSection> sections, Dictionary<string, string> parameters) => new
        {
            pageTitle = title,
            content = sections.Select(s => new
            {
                title = s.Title,
                paragraphs = s.Paragraphs.Select(p => new { values = new[] { p }, @params = new string[0], renderingStyle = "Text" }).ToList()
            }).ToList(),
            paramsDictionary = parameters
        };
    }
}
