// Stand-in for the app's REST backend: store records shaped as the app's DTOs (GalroNex.Pantheon.Api.PantheonApi/src/Dto), serialized camelCase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PantheonApi
{
    public static class Shapes
    {
        public static object Language(Language l) => new
        {
            id = l.Id,
            cultureName = l.CultureName,
            englishName = l.EnglishName,
            nativeName = l.NativeName,
            displayName = l.DisplayName,
            lcid = l.Lcid,
            isRtl = l.IsRtl
        };

        /// <summary>TokenResponseDto (Token, ExpiresIn, Locale, LoginType, RememberMe, AuthenticationType, EnterpriseActivationUrl); with external registration on, the sign-in is IdentityServer4's.</summary>
        public static object TokenResponse(Store store, Token token) => new
        {
            token = token.Value,
            expiresIn = (int)Math.Round((token.ExpiresUtc - DateTime.UtcNow).TotalSeconds),
            locale = store.Sessions[token.SessionId].Locale,
            loginType = "Customer",
            rememberMe = false,
            authenticationType = store.UiConfiguration.UseExternalRegistration ? "IdentityServer4Credentials" : "Master",
            enterpriseActivationUrl = (string)null
        };

        /// <summary>ProfileDto.</summary>
        public static object Profile(User u) => new
        {
            id = u.Id,
            email = u.Email,
            firstName = u.FirstName,
            lastName = u.LastName,
            title = u.Title,
            countryIsoCode = u.CountryIsoCode
        };

        /// <summary>CurrentProfileContextDto plus CountryIsoCode, which the app's CurrentProfileContext model reads.</summary>
        public static object CurrentContext(Store store, User u)
        {
            var contact = store.Contact(u.ContactId);
            var account = contact == null ? null : store.Account(contact.AccountId);
            return new
            {
                accountId = account?.Id,
                profileId = u.Id,
                accountName = account?.Name,
                emailAddress = u.Email,
                contactId = contact?.Id,
                firstName = u.FirstName,
                lastName = u.LastName,
                title = u.Title,
                homeCenter = contact?.HomeCentre ?? -1,
                // The user's place: a company's administrator (its creator, or an invitee given admin access), a member who joined, or no company.
                // With no company the set stays empty: the app reads any other set as a company set up (UserContext.IsCompanySetupCompleted).
                permissions = store.PermissionSets[contact == null ? "NoCompany" : contact.IsAdmin ? "Administrator" : "Member"].Select(p => new { name = p }).ToList(),
                primaryFinancialAccountNumber = account?.PrimaryFinancialAccount?.Id,
                customerTypeId = account?.CustomerTypeId,
                accountCreateDate = account?.CreateDate,
                contextOptions = u.ContextOptions,
                countryIsoCode = u.CountryIsoCode
            };
        }

        /// <summary>OpeningHoursDto for each day of the week (Order is DayOfWeek + 1, Sunday first): the centre's opens and closes times;
        /// a centre closing at the day's end (closes "1.00:00:00", open around the clock) closes at 23:59:59, a time of that day.</summary>
        private static List<object> OpeningHours(Centre c) =>
            !TimeSpan.TryParse(c.Opens, CultureInfo.InvariantCulture, out var opens) || !TimeSpan.TryParse(c.Closes, CultureInfo.InvariantCulture, out var closes)
                ? new List<object>()
                : Enum.GetValues<DayOfWeek>().Select(d => (object)new
                {
                    id = ((int)d + 1).ToString(CultureInfo.InvariantCulture),
                    dayOfWeekId = ((int)d).ToString(CultureInfo.InvariantCulture),
                    name = d.ToString(),
                    openingTime = DateTime.MinValue.Date + opens,
                    closingTime = DateTime.MinValue.Date + (closes.Days > 0 ? closes - TimeSpan.FromSeconds(1) : closes),
                    order = (int)d + 1,
                    isDeleted = false
                }).ToList();

        /// <summary>CentreDto.</summary>
        public static object Centre(Store store, Centre c) => new
        {
            centreNumber = c.CentreNumber,
            name = c.Name,
            latitude = c.Latitude,
            longitude = c.Longitude,
            primaryImage = c.PrimaryImage,
            description = c.Description,
            featureIds = c.Features.Select(f => f.Id).ToList(),
            features = c.Features.Select(f => new { id = f.Id.ToString(), name = f.Name, isDeleted = false }).ToList(),
            openingHours = OpeningHours(c),
            opens = c.Opens,
            closes = c.Closes,
            primaryEmailAddress = new { email = c.Email },
            address = c.Address,
            primaryPhoneNumber = c.Phone,
            taxNumberSettings = (string)null,
            timeZoneId = c.TimeZoneId,
            utcOffset = c.UtcOffset,
            brand = c.Brand,
            brandLogoUrl = c.BrandLogoUrl,
            language = store.Languages.Where(l => l.CultureName == c.Language).Select(Language).FirstOrDefault(),
            isOpsCentre = c.IsOpsCentre,
            dateOpened = c.DateOpened,
            dateClosed = c.DateClosed,
            distance = 0.0,
            distanceUnit = "km",
            centreOptions = new
            {
                isCpaEnabled = false,
                isHccEnabled = false,
                isPspEnabled = false,
                isSoaEnabled = false,
                statementBalancePaymentEnabled = false,
                webBookable = c.WebBookable
            }
        };

        /// <summary>PagedListDto&lt;T&gt;: page numbers start at 1; the continuation token names the next page.</summary>
        public static object Paged<T>(IReadOnlyCollection<T> all, int page, int pageSize, Dictionary<string, List<string>> facets = null)
        {
            page = Math.Max(page, 1);
            pageSize = pageSize <= 0 ? Math.Max(all.Count, 1) : pageSize;
            return new
            {
                page,
                pageSize,
                totalPages = (all.Count + pageSize - 1) / pageSize,
                totalCount = all.Count,
                results = all.Skip((page - 1) * pageSize).Take(pageSize).ToList(),
                continuationToken = page * pageSize < all.Count ? (page + 1).ToString() : null,
                facetResults = facets ?? new Dictionary<string, List<string>>()
            };
        }

        /// <summary>BookingDto; local times use the centre's UTC offset, the price is the room's hourly price over the booked hours.</summary>
        public static object Booking(Store store, Booking b)
        {
            var centre = store.Centre(b.CentreNumber);
            var room = centre.Rooms.First(r => r.Id == b.RoomId);
            var contact = store.Contact(b.ContactId);
            var hours = (decimal)(b.EndUtc - b.StartUtc).TotalHours;
            var amount = room.IsCommunityMeetingRoom ? 0m : Math.Round(room.HourlyPrice * hours, 2);
            var tax = Math.Round(amount * centre.TaxRate, 2);
            var person = contact == null ? null : new { id = contact.Id, firstName = contact.FirstName, lastName = contact.LastName };
            var hostContact = store.BookingExtras.TryGetValue(b.Id, out var extra) && extra.HostContactId != null ? store.Contact(extra.HostContactId) : contact;
            var host = hostContact == null ? null : new { id = hostContact.Id, firstName = hostContact.FirstName, lastName = hostContact.LastName };
            var billingContact = extra?.BillingContactId != null ? store.Contact(extra.BillingContactId) : contact;
            var billing = billingContact == null ? null : new { id = billingContact.Id, firstName = billingContact.FirstName, lastName = billingContact.LastName };
            return new
            {
                id = b.Id,
                referenceNumber = b.ReferenceNumber,
                capacity = room.Capacity,
                contactId = b.ContactId,
                accountId = b.AccountId,
                clientNotes = b.ClientNotes,
                bookerName = contact == null ? null : contact.FirstName + " " + contact.LastName,
                workspaceName = room.Name,
                centre = Centre(store, centre),
                centreNumber = centre.CentreNumber,
                centreNotes = (string)null,
                startDate = DateTime.SpecifyKind(b.StartUtc + centre.UtcOffset, DateTimeKind.Unspecified),
                startDateUtc = b.StartUtc,
                endDate = DateTime.SpecifyKind(b.EndUtc + centre.UtcOffset, DateTimeKind.Unspecified),
                endDateUtc = b.EndUtc,
                inventoryId = room.Id,
                inventoryConfigurationTypeId = room.RoomConfigurationId ?? 0,
                inventoryDescription = room.Name,
                inventoryConfigurationDescription = room.ConfigurationDescription,
                productTypeId = room.ProductTypeId,
                roomType = room.RoomType,
                productFlag = 0,
                saleType = (string)null,
                numberOfOccupants = b.NumberOfOccupants,
                isCommunityMeetingRoom = room.IsCommunityMeetingRoom,
                isActive = !b.IsCancelled,
                isFreeVisit = false,
                isPrePaidVisit = false,
                isOutOfHours = false,
                discountPercentage = (float?)null,
                price = new
                {
                    amountExTax = amount,
                    tax,
                    totalPrice = amount + tax,
                    totalDiscount = 0m,
                    unit = new { id = 1, name = "Hour" },
                    unitPrice = room.HourlyPrice,
                    unitDiscount = 0m,
                    currency = centre.Currency,
                    countryIsoCode = centre.Address?.CountryIsoCode,
                    priceModifiers = new object[0]
                },
                contact = person,
                billingContact = billing,
                hostContact = host,
                purchaseOrderReference = extra?.PurchaseOrderReference,
                saleStatus = b.IsCancelled ? 0 : 1,
                meetingRoomTypeId = room.MeetingRoomTypeId,
                roomConfigurationId = room.RoomConfigurationId,
                paymentMethodTypeId = (string)null,
                paymentMethodId = (string)null,
                canBeCancelled = !b.IsCancelled && b.StartUtc > DateTime.UtcNow,
                canBeModified = !b.IsCancelled && b.StartUtc > DateTime.UtcNow,
                services = ShapesSearch.BookingServices(store, b),
                isComposite = false
            };
        }

        /// <summary>ContactSearchResponseDto.</summary>
        public static object TeamMember(Store store, Contact c)
        {
            var home = store.Centre(c.HomeCentre);
            return new
            {
                id = c.Id,
                firstName = c.FirstName,
                lastName = c.LastName,
                emailAddress = c.Email,
                homeCentre = home == null ? null : Centre(store, home),
                roles = new object[0],
                keyContactRoles = c.KeyContactRoles,
                isAdmin = c.IsAdmin,
                hasMemberships = store.Memberships.Any(m => m.ContactId == c.Id),
                hasNetworkDevices = c.HasNetworkDevices,
                hasUserProfile = store.Users.Any(u => u.ContactId == c.Id)
            };
        }

        /// <summary>SwitchableAccountDto: the AccountDto fields, the contact and the primary financial account.</summary>
        public static object SwitchableAccount(Store store, Account a, string contactId)
        {
            var fa = a.PrimaryFinancialAccount;
            var centre = fa == null ? null : store.Centre(fa.CentreNumber);
            var primaryContact = store.Contacts.FirstOrDefault(c => c.AccountId == a.Id && c.IsAdmin);
            return new
            {
                id = a.Id,
                name = a.Name,
                billingAddress = a.BillingAddress,
                primaryPhoneNumber = a.PrimaryPhoneNumber,
                secondaryPhoneNumber = (Phone)null,
                taxVat = a.TaxVat,
                extendedData = new object[0],
                isBlocked = a.IsBlocked,
                isSuspended = a.IsSuspended,
                timeStamp = a.TimeStamp,
                fiscalStatus = a.FiscalStatus,
                createDate = a.CreateDate,
                contactId,
                primaryFinancialAccount = fa == null ? null : new
                {
                    id = fa.Id,
                    centreNumber = fa.CentreNumber,
                    centreName = centre?.Name,
                    isOpsCentre = centre?.IsOpsCentre,
                    countryIsoCode = centre?.Address?.CountryIsoCode,
                    customerTypeId = a.CustomerTypeId,
                    classificationId = fa.ClassificationId,
                    customerType = fa.CustomerType,
                    primaryContact = primaryContact == null ? null : primaryContact.FirstName + " " + primaryContact.LastName,
                    accountOpenedDate = fa.AccountOpenedDate
                }
            };
        }
    }
}
