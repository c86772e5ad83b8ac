// Stand-in for the app's REST backend: signed-in reads for the profile and for the five tab roots' first show (Home, Search, Team, Account, Quick access).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace PantheonApi
{
    public static class TabRoutes
    {
        private static readonly string[] PreferenceTypes = { null, "Language", "DistanceUnits", "TeamAccessibility", "ExternalDocumentsUrl" };

        public static void Map(RouteGroupBuilder authed)
        {
            // Profile (IProfileApi; IOnBoardingApi.GetProfile sends its token as X-Onboarding-Authorization).
            authed.MapGet("/Profiles/my/currentcontext", (HttpContext http, Store store) =>
                Read(store, () => Shapes.CurrentContext(store, store.User(http.SessionOf().UserId))));

            authed.MapGet("/Profiles/my", (HttpContext http, Store store) =>
                Read(store, () => Shapes.Profile(store.User(http.SessionOf().UserId))));

            // Home: long-term centres of the account (also Search and Team), favourites, upcoming and past bookings.
            authed.MapGet("/accounts/centres", (HttpContext http, Store store) => Read(store, () =>
            {
                var includeExpired = !string.Equals(http.Request.Query("includeExpired"), "false", StringComparison.OrdinalIgnoreCase);
                var account = store.Account(http.SessionOf().AccountId);
                var centres = (account?.Centres ?? new List<int>()).Select(store.Centre)
                    .Where(c => c != null && (includeExpired || c.DateClosed == null || c.DateClosed > DateTime.UtcNow))
                    .Select(c => Shapes.Centre(store, c)).ToList();
                return Shapes.Paged(centres, http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"));
            }));

            authed.MapGet("/favouriteCentres", (HttpContext http, Store store) => Read(store, () =>
            {
                var centres = store.User(http.SessionOf().UserId).FavouriteCentres.Select(store.Centre).Where(c => c != null).ToList();
                var descending = string.Equals(http.Request.Query("sortDirection"), "Desc", StringComparison.OrdinalIgnoreCase)
                                 || http.Request.Query("sortDirection") == "1";
                if (string.Equals(http.Request.Query("sortBy"), "DateCreated", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(http.Request.Query("sortBy"), "MostRecent", StringComparison.OrdinalIgnoreCase))
                {
                    // Favourites are kept in the order they were added.
                    if (descending)
                    {
                        centres.Reverse();
                    }
                }
                else
                {
                    centres = (descending ? centres.OrderByDescending(c => c.Name) : centres.OrderBy(c => c.Name)).ToList();
                }

                return Shapes.Paged(centres.Select(c => Shapes.Centre(store, c)).ToList(), http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"));
            }));

            authed.MapGet("/favouriteCentres/centres-ids", (HttpContext http, Store store) =>
                Read(store, () => store.User(http.SessionOf().UserId).FavouriteCentres.ToList()));

            // IBookingApi has two route sets and no remote service yet, so both are served.
            foreach (var path in new[] { "/bookings/my/shortStays/upcoming", "/bookings/upcoming" })
            {
                authed.MapGet(path, (HttpContext http, Store store) => Read(store, () => Bookings(http, store, upcoming: true)));
            }

            foreach (var path in new[] { "/bookings/my/shortStays/past", "/bookings/past" })
            {
                authed.MapGet(path, (HttpContext http, Store store) => Read(store, () => Bookings(http, store, upcoming: false)));
            }

            // Search: membership eligibility, saved location suggestions, community meeting room eligibility.
            authed.MapGet("/contacts/my/memberships/eligibility", (HttpContext http, Store store) => Read(store, () => new
            {
                membershipPurchaseType = ActiveMemberships(store, http.SessionOf().ContactId).Any() ? "UpgradeExisting" : "PurchaseNew"
            }));

            authed.MapGet("/centres/my/suggestions", (HttpContext http, Store store) => Read(store, () =>
            {
                var session = http.SessionOf();
                var suggestions = new List<(int Number, string Type)>();
                var home = store.Contact(session.ContactId)?.HomeCentre;
                if (home != null)
                {
                    suggestions.Add((home.Value, "HomeCentre"));
                }

                suggestions.AddRange(store.User(session.UserId).FavouriteCentres.Select(n => (n, "Favourite")));
                suggestions.AddRange(store.Bookings.Where(b => b.ContactId == session.ContactId).OrderByDescending(b => b.StartUtc).Select(b => (b.CentreNumber, "PreviouslyBooked")));
                return suggestions.GroupBy(s => s.Number).Select(g => g.First())
                    .Where(s => store.Centre(s.Number) != null)
                    .Select(s => new { centreNumber = s.Number, centreName = store.Centre(s.Number).Name, timeZoneId = store.Centre(s.Number).TimeZoneId, type = s.Type }).ToList();
            }));

            authed.MapGet("/benefits/CMREligibility/{centreNumber:int}", (int centreNumber, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var centre = store.Centre(centreNumber);
                    if (centre == null)
                    {
                        return Results.NotFound();
                    }

                    var session = http.SessionOf();
                    var show = ActiveMemberships(store, session.ContactId).Any(m => m.IncludesCommunityMeetingRoom);
                    var booking = store.Bookings.FirstOrDefault(b => b.ContactId == session.ContactId && b.CentreNumber == centreNumber && !b.IsCancelled
                                                                     && b.EndUtc > DateTime.UtcNow && centre.Rooms.Any(r => r.Id == b.RoomId && r.IsCommunityMeetingRoom));
                    return Results.Json(new
                    {
                        showCommunityMeetingRoom = show,
                        canBookCommunityMeetingRoom = show && booking == null && centre.Rooms.Any(r => r.IsCommunityMeetingRoom),
                        bookingId = booking?.Id
                    });
                }
            });

            // Team: the account's contacts (ContactSearchRequestDto as query), key contact roles, the team preference.
            authed.MapGet("/contacts", (HttpContext http, Store store) => Read(store, () => Contacts(http, store)));

            authed.MapGet("/KeyContacts/roles", (Store store) =>
                Read(store, () => store.KeyContactRoles.Select(r => new { id = r.Id, name = r.Name }).ToList()));

            // IPreferencesApi: /preferences/account-preference (IPreferencesApi.HyphenatedRoutes.cs) or /preferences/{accountId} (IPreferencesApi.cs), both with ?preferenceSettingType=:
            // the signed-in contact's account's preference, the same for every user of the account; one not set yet has an empty value.
            IResult Preference(HttpContext http, Store store)
            {
                lock (store)
                {
                    var session = http.SessionOf();
                    var asked = http.Request.Query("preferenceSettingType") ?? string.Empty;
                    var type = int.TryParse(asked, out var number) && number > 0 && number < PreferenceTypes.Length ? PreferenceTypes[number] : asked;
                    var account = store.Account(session.AccountId);
                    if (account == null)
                    {
                        return Results.NotFound();
                    }

                    var preference = account.Preferences.FirstOrDefault(p => string.Equals(p.Type, type, StringComparison.OrdinalIgnoreCase))
                                     ?? new Preference { Type = type, Value = string.Empty };

                    return Results.Json(new
                    {
                        id = preference.Id,
                        profileId = session.UserId,
                        contactId = session.ContactId,
                        preferenceSettingType = preference.Type,
                        value = preference.Value,
                        accountId = session.AccountId
                    });
                }
            }

            authed.MapGet("/preferences/account-preference", Preference);
            authed.MapGet("/preferences/{accountId}", (string accountId, HttpContext http, Store store) => Preference(http, store));

            // Account: the current account, company payment methods, mail forwarding.
            authed.MapGet("/SwitchableAccounts/my", (HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var session = http.SessionOf();
                    var account = store.Account(session.AccountId);
                    return account == null ? Results.NotFound() : Results.Json(Shapes.SwitchableAccount(store, account, session.ContactId));
                }
            });

            authed.MapGet("/PaymentMethod/available-payment-methods", (HttpContext http, Store store) => Read(store, () =>
            {
                var isCompany = !string.Equals(http.Request.Query("isCompany"), "false", StringComparison.OrdinalIgnoreCase);
                var account = store.Account(http.SessionOf().AccountId);
                if (!isCompany && store.UiConfiguration.IsPersonalPaymentCardsEnabled)
                {
                    return new List<string> { "PaymentCard" }; // personal payment cards, when the UI configuration enables them
                }

                return isCompany && account != null ? account.AvailablePaymentMethods.ToList() : new List<string>();
            }));

            authed.MapGet("/mfaConfigurations/any", (HttpContext http, Store store) =>
                Read(store, () => store.Account(http.SessionOf().AccountId)?.MailForwardingCentres.Any() ?? false));

            // Quick access: access card availability and virtual office entitlements.
            authed.MapGet("/AccessCard/available", (HttpContext http, Store store) =>
                Read(store, () => store.User(http.SessionOf().UserId).AccessCardAvailable));

            authed.MapGet("/benefits/virtualOffices", (HttpContext http, Store store) => Read(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                return (account?.VirtualOffices ?? new List<VirtualOffice>()).Select(v =>
                {
                    var centre = store.Centre(v.CentreNumber);
                    return new
                    {
                        centreName = centre?.Name,
                        freeVisitsPerMonth = v.FreeVisitsPerMonth,
                        brandName = centre?.Brand,
                        brandLogoUrl = centre?.BrandLogoUrl,
                        endSaleTypeId = v.EndSaleType,
                        validFrom = v.ValidFrom,
                        validTo = v.ValidTo
                    };
                }).ToList();
            }));
        }

        private static IResult Read(Store store, Func<object> build)
        {
            lock (store)
            {
                return Results.Json(build());
            }
        }

        private static IEnumerable<Membership> ActiveMemberships(Store store, string contactId) =>
            store.Memberships.Where(m => m.ContactId == contactId && m.StartDate <= DateTime.UtcNow && (m.EndDate == null || m.EndDate > DateTime.UtcNow));

        /// <summary>BookingRequestDto as query: Page, PageSize, IncludeCancelled; upcoming = not yet ended (soonest first), past = ended (latest first).</summary>
        private static List<object> Bookings(HttpContext http, Store store, bool upcoming)
        {
            var contactId = http.SessionOf().ContactId;
            var includeCancelled = string.Equals(http.Request.Query("includeCancelled"), "true", StringComparison.OrdinalIgnoreCase);
            var now = DateTime.UtcNow;
            var centre = http.Request.QueryInt(0, "centreNumber");
            var mine = store.Bookings.Where(b => b.ContactId == contactId && (includeCancelled || !b.IsCancelled) && (b.EndUtc > now) == upcoming && (centre == 0 || b.CentreNumber == centre));
            mine = upcoming ? mine.OrderBy(b => b.StartUtc) : mine.OrderByDescending(b => b.StartUtc);
            var page = Math.Max(http.Request.QueryInt(1, "page"), 1);
            var pageSize = http.Request.QueryInt(10, "pageSize");
            return mine.Skip((page - 1) * pageSize).Take(pageSize).Select(b => Shapes.Booking(store, b)).ToList();
        }

        private static object Contacts(HttpContext http, Store store)
        {
            var query = http.Request.Query;
            var accountId = http.SessionOf().AccountId;
            var name = http.Request.Query("contactName");
            var homeCentres = query["homeCentres"].Select(v => int.TryParse(v, out var n) ? n : -1).ToList();
            var roles = query["roles"].Select(v => int.TryParse(v, out var n) ? n : -1).ToList();
            bool? Flag(string key) => bool.TryParse(http.Request.Query(key), out var b) ? b : null;
            var isAdmin = Flag("isAdmin");
            var hasMemberships = Flag("hasMemberships");
            var hasNetworkDevices = Flag("hasNetworkDevices");

            var found = store.Contacts.Where(c => c.AccountId == accountId)
                .Where(c => string.IsNullOrEmpty(name) || (c.FirstName + " " + c.LastName + " " + c.Email).Contains(name, StringComparison.OrdinalIgnoreCase))
                .Where(c => homeCentres.Count == 0 || homeCentres.Contains(c.HomeCentre))
                .Where(c => roles.Count == 0 || c.KeyContactRoles.Any(roles.Contains))
                .Where(c => isAdmin == null || c.IsAdmin == isAdmin)
                .Where(c => hasMemberships == null || store.Memberships.Any(m => m.ContactId == c.Id) == hasMemberships)
                .Where(c => hasNetworkDevices == null || c.HasNetworkDevices == hasNetworkDevices)
                .ToList();

            Func<Contact, string> key = (http.Request.Query("sortBy") ?? string.Empty).ToLowerInvariant() switch
            {
                "firstname" => c => c.FirstName,
                "email" or "emailaddress" => c => c.Email,
                _ => c => c.LastName + " " + c.FirstName
            };
            var descending = string.Equals(http.Request.Query("sortDirection"), "Desc", StringComparison.OrdinalIgnoreCase) || http.Request.Query("sortDirection") == "1";
            found = (descending ? found.OrderByDescending(key) : found.OrderBy(key)).ToList();

            var facets = new Dictionary<string, List<string>>();
            foreach (var facet in query["facets"])
            {
                facets[facet] = facet.ToLowerInvariant() switch
                {
                    "homecentre" or "homecentres" => found.Select(c => c.HomeCentre.ToString()).Distinct().ToList(),
                    "roles" or "keycontactroles" => found.SelectMany(c => c.KeyContactRoles).Distinct().Select(r => r.ToString()).ToList(),
                    "isadmin" => found.Select(c => c.IsAdmin.ToString()).Distinct().ToList(),
                    _ => new List<string>()
                };
            }

            return Shapes.Paged(found.Select(c => Shapes.TeamMember(store, c)).ToList(), http.Request.QueryInt(1, "page"), http.Request.QueryInt(10, "pageSize"), facets);
        }
    }
}
