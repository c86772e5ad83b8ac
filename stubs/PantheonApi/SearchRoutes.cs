// Stand-in for the app's REST backend: Home, search and booking, bookings, and virtual office / membership purchases (jobs B, C, D).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace PantheonApi
{
    public static class SearchRoutes
    {
        private static readonly Dictionary<string, int> ProductTypes = new(StringComparer.OrdinalIgnoreCase)
        {
            ["Office"] = 1000, ["TrainingRoom"] = 2000, ["MeetingRoom"] = 3000, ["CoWorkingDesk"] = 4000, ["Parking"] = 7000,
            ["DayOffice"] = 8000, ["VirtualOffice"] = 10000, ["DayCampus"] = 14000, ["Membership"] = 15000
        };

        /// <summary>A search around a place finds the centres within this distance.</summary>
        private const double SearchRadiusKm = 100;

        public static void Map(WebApplication app, RouteGroupBuilder authed)
        {
            MapCentres(app, authed);
            MapReservations(app, authed);
            MapBookings(authed);
            MapProducts(app, authed);
            MapTestHooks(app);
        }

        // ---- Centres: search, details, availability, enquiries (guests may search, so no token is asked for) ----
        private static void MapCentres(WebApplication app, RouteGroupBuilder authed)
        {
            // ICentreApi.GetCentresByLocation: [Query] CentreSearchRequestDto (Latitude, Longitude, SearchText, DateTo, SortBy, FeatureIds, Page, PageSize), X-Continuation.
            app.MapGet("/centres/v2", (HttpRequest request, Store store) => Read(store, () =>
            {
                var lat = QDouble(request, "latitude");
                var lng = QDouble(request, "longitude");
                var text = request.Query("searchText");
                var place = lat != null && lng != null ? new Place { Name = text ?? "Current location", Latitude = lat.Value, Longitude = lng.Value } : store.Geocode(text);
                var dateTo = QDate(request, "dateTo");
                var features = request.Query["featureIds"].Select(v => int.TryParse(v, out var n) ? n : -1).ToList();
                var found = store.Centres
                    .Where(c => c.DateClosed == null || c.DateClosed > (dateTo ?? DateTime.UtcNow))
                    .Where(c => features.All(f => c.Features.Any(x => x.Id == f)))
                    .Where(c => place != null || Store.Matches(c, text))
                    .Select(c => (Centre: c, Distance: place == null ? (double?)null : Store.DistanceKm(place.Latitude, place.Longitude, c.Latitude, c.Longitude)))
                    .Where(x => x.Distance == null || x.Distance <= SearchRadiusKm)
                    .ToList();
                found = place != null && !string.Equals(request.Query("sortBy"), "Name", StringComparison.OrdinalIgnoreCase)
                    ? found.OrderBy(x => x.Distance).ToList()
                    : found.OrderBy(x => x.Centre.Name).ToList();
                var unit = UnitOf(request.HttpContext, store);
                return new
                {
                    searchStartingPoint = ShapesSearch.StartingPoint(place),
                    pagedResult = PagedByToken(found.Select(x => ShapesSearch.Centre(store, x.Centre, InUnit(x.Distance, unit), unit)).ToList(), request)
                };
            }));

            app.MapGet("/centres/geo", (HttpRequest request, Store store) => Read(store, () =>
            {
                var text = request.Query("searchText");
                var place = store.Geocode(text);
                return store.Centres.Where(c => Store.Matches(c, text)
                                                || place != null && Store.DistanceKm(place.Latitude, place.Longitude, c.Latitude, c.Longitude) < 50)
                    .Select(c => new { id = c.CentreNumber.ToString(CultureInfo.InvariantCulture), latitude = c.Latitude, longitude = c.Longitude }).ToList();
            }));

            // Google Places stand-in (the host sends the phone's maps.googleapis.com requests here): the seeded places.
            app.MapGet("/maps/api/place/autocomplete/json", (HttpRequest request, Store store) => Read(store, () =>
            {
                var input = (request.Query("input") ?? string.Empty).Trim();
                var found = store.Places.Where(p => input.Length > 0 && p.FormattedAddress.Contains(input, StringComparison.OrdinalIgnoreCase)).ToList();
                return new { predictions = found.Select(p => new { description = p.FormattedAddress, place_id = p.Name }).ToList(), status = found.Count > 0 ? "OK" : "ZERO_RESULTS" };
            }));

            // The app asks for a place's details by the text it chose (place_id) and reads its first candidate's location.
            app.MapGet("/maps/api/place/details/json", (HttpRequest request, Store store) => Read(store, () =>
            {
                var place = store.Geocode(request.Query("place_id"));
                return new
                {
                    candidates = place == null ? new object[0] : new object[] { new { name = place.Name, formatted_address = place.FormattedAddress, geometry = new { location = new { lat = place.Latitude, lng = place.Longitude } } } },
                    status = place == null ? "ZERO_RESULTS" : "OK"
                };
            }));

            // Reverse geocoding ("Near me"): the seeded place nearest the phone's latlng, within the search radius.
            app.MapGet("/maps/api/geocode/json", (HttpRequest request, Store store) => Read(store, () =>
            {
                var latLng = (request.Query("latlng") ?? string.Empty).Split(',');
                var place = latLng.Length == 2 && double.TryParse(latLng[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat) && double.TryParse(latLng[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng)
                    ? store.Places.Where(p => Store.DistanceKm(lat, lng, p.Latitude, p.Longitude) <= SearchRadiusKm).OrderBy(p => Store.DistanceKm(lat, lng, p.Latitude, p.Longitude)).FirstOrDefault()
                    : null;
                return new
                {
                    results = place == null ? new object[0] : new object[] { new { formatted_address = place.FormattedAddress, place_id = place.Name, geometry = new { location = new { lat = place.Latitude, lng = place.Longitude } }, types = new[] { "locality" } } },
                    status = place == null ? "ZERO_RESULTS" : "OK"
                };
            }));

            app.MapGet("/CentreFeatures", (Store store) => Read(store, () =>
                store.Centres.SelectMany(c => c.Features).GroupBy(f => f.Id).OrderBy(g => g.Key)
                    .Select(g => new { id = g.Key.ToString(CultureInfo.InvariantCulture), name = g.First().Name, isDeleted = false }).ToList()));

            app.MapGet("/centres/{centreNumber:int}", (int centreNumber, Store store) => WithCentre(store, centreNumber, c => Results.Json(Shapes.Centre(store, c))));

            // The centre's photos (primary first); width and height are passed on to the image host.
            app.MapGet("/centres/{centreNumber:int}/images", (int centreNumber, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var size = request.Query("width") == null ? string.Empty : "?w=" + request.Query("width") + "&h=" + (request.Query("height") ?? request.Query("width"));
                var images = new[] { c.PrimaryImage }.Concat(store.CentreImages.TryGetValue(c.CentreNumber.ToString(CultureInfo.InvariantCulture), out var more) ? more : new List<string>())
                    .Where(i => !string.IsNullOrEmpty(i)).Distinct().Select(i => i + size).ToList();
                return Results.Json(images);
            }));

            // Tours: weekdays only, at most two a day; a day with two tour requests is fully booked.
            app.MapGet("/centres/{centreNumber:int}/calendar/busy-periods", (int centreNumber, Store store) => WithCentre(store, centreNumber, c =>
            {
                var today = Store.LocalOf(c, DateTime.UtcNow).Date;
                var opens = TimeSpan.TryParse(c.Opens, CultureInfo.InvariantCulture, out var o) ? o : TimeSpan.FromHours(9);
                var busy = new List<object>();
                DateTime? next = null;
                for (var day = today.AddDays(1); day <= today.AddDays(30); day = day.AddDays(1))
                {
                    var reason = day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday ? "Closed"
                        : TourCount(store, c, day) >= 2 ? "Fully booked" : null;
                    if (reason != null)
                    {
                        busy.Add(new { date = new DateTimeOffset(day, c.UtcOffset), reason });
                    }
                    else
                    {
                        next ??= day + opens;
                    }
                }

                return Results.Json(new
                {
                    centreNumber = c.CentreNumber,
                    hasAvailableSlot = next != null,
                    nextAvailableSlotUtc = next == null ? default : new DateTimeOffset(Store.UtcOf(c, next.Value)),
                    nextAvailableSlot = next == null ? default : new DateTimeOffset(next.Value, c.UtcOffset),
                    unavailability = busy
                });
            }));

            // EnquiryDto: a centre visit (tour), a callback or an enquiry; the centre is e-mailed and the enquirer gets a copy.
            app.MapPost("/centres/{centreNumber:int}/enquiry", (int centreNumber, EnquiryBody body, HttpContext http, Store store) =>
                WithCentre(store, centreNumber, c => Enquire(store, OptionalSession(http, store), c, body, null)));

            app.MapPost("/location/enquiry", (LocationEnquiryBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var c = store.Centres.FirstOrDefault(x => string.Equals(x.Name, body.CentreName, StringComparison.OrdinalIgnoreCase));
                    return body.Enquiry == null ? Results.BadRequest(new { error = "enquiry is required" }) : Enquire(store, OptionalSession(http, store), c, body.Enquiry, body.CentreName);
                }
            });

            // Availability of centres for a workspace search (body CentreAvailabilityRequestDto; times are each centre's local time).
            app.MapPost("/centres/v2/availability", (AvailabilityBody body, HttpRequest request, Store store) => Read(store, () =>
            {
                var place = body.Location?.Latitude != null && body.Location.Longitude != null
                    ? new Place { Name = body.Location.Name ?? "Location", Latitude = body.Location.Latitude.Value, Longitude = body.Location.Longitude.Value }
                    : store.Geocode(body.Location?.Name);
                var unit = UnitOf(request.HttpContext, store);
                var results = store.Centres.Where(c => c.DateClosed == null && c.WebBookable)
                    .Where(c => (body.FeatureIds ?? new List<int>()).All(f => c.Features.Any(x => x.Id == f)))
                    .Select(c => (Centre: c, Distance: place == null ? (double?)null : Store.DistanceKm(place.Latitude, place.Longitude, c.Latitude, c.Longitude)))
                    .Where(x => (x.Distance == null || x.Distance <= SearchRadiusKm)
                                && (Store.RoomsFitting(x.Centre, TypeOf(body.ProductTypeId, body.InventoryTypeId), body.NumberOfPeople, body.RoomConfigurationId).Any() || OffersVirtualOffice(store, x.Centre, body)))
                    .OrderBy(x => x.Distance ?? 0).ThenBy(x => x.Centre.Name)
                    .Select(x => CentreAvailability(store, x.Centre, InUnit(x.Distance, unit), body, unit)).ToList();
                return new { searchStartingPoint = ShapesSearch.StartingPoint(place), pagedResult = PagedByToken(results, request) };
            }));

            // CentreAvailabilitySearchDefaultsDto: a meeting room for one from the next half hour, for an hour; people per product type up to its largest room.
            app.MapGet("/centre/availability/searchDefaults", (Store store) => Read(store, () =>
            {
                var now = DateTime.UtcNow;
                var start = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerHour, DateTimeKind.Utc).AddMinutes(now.Minute < 30 ? 30 : 60);
                return new
                {
                    workspaceTypeId = ProductTypes["MeetingRoom"], numberOfPeople = 1, startTime = start, duration = TimeSpan.FromHours(1),
                    durationIncrement = TimeSpan.FromMinutes(30), maximumAdvanceReservation = TimeSpan.FromDays(365), endTime = start.AddHours(1),
                    numberOfPeoplePerProduct = store.Centres.SelectMany(c => c.Rooms).GroupBy(r => r.ProductTypeId)
                        .ToDictionary(g => g.Key.ToString(CultureInfo.InvariantCulture), g => new { @default = 1, min = 1, max = g.Max(r => r.Capacity) })
                };
            }));

            app.MapPost("/centres/{centreNumber:int}/availability", (int centreNumber, AvailabilityBody body, Store store) =>
                WithCentre(store, centreNumber, c => Results.Json(CentreAvailability(store, c, null, body))));

            // [Query] CentreAvailabilityRequestDto: the free rooms as workspaces.
            app.MapGet("/centres/{centreNumber:int}/workspaces/availability", (int centreNumber, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var (from, to) = Window(c, request, "from", "to");
                var ignore = request.Query("bookingId");
                return Results.Json(Store.RoomsFitting(c, TypeOf(request.Query("productTypeId"), request.QueryInt(0, "inventoryTypeId")), QInt(request, "numberOfPeople"), QInt(request, "roomConfigurationId"))
                    .Where(r => store.RoomFree(c, r, from, to, ignore)).Select(r => ShapesSearch.Workspace(c, r, from, to)).ToList());
            }));

            // [Query] InventoryAvailabilityRequestDto: free rooms (the slot or booking being changed does not block itself).
            app.MapGet("/centres/{centreNumber:int}/inventories/availability", (int centreNumber, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var (from, to) = Window(c, request, "from", "to");
                return Results.Json(InventoryQuery(c, request)
                    .Where(r => store.RoomFree(c, r, from, to, request.Query("bookingId"), request.Query("slotId"))).Select(r => ShapesSearch.Inventory(c, r, from, to)).ToList());
            }));

            app.MapGet("/centres/{centreNumber:int}/inventories/availabilityBreakdown", (int centreNumber, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var (from, to) = Window(c, request, "from", "to");
                return Results.Json(InventoryQuery(c, request).Select(r => ShapesSearch.AvailableInventory(c, r,
                    new[] { ShapesSearch.Availability(c, from, to, store.RoomFree(c, r, from, to, request.Query("bookingId"), request.Query("slotId")), Store.WithinOpeningHours(c, from, to)) }, from, to)).ToList());
            }));

            // One room's day in half hours ([Query] DateAvailability, IncludeUnavailable, NumberOfPeople).
            app.MapGet("/centres/{centreNumber:int}/inventories/{inventoryId:int}/availabilityBreakdown", (int centreNumber, int inventoryId, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var room = c.Rooms.FirstOrDefault(r => r.Id == inventoryId);
                if (room == null)
                {
                    return Results.NotFound();
                }

                var day = (QDate(request, "dateAvailability") ?? Store.LocalOf(c, DateTime.UtcNow)).Date;
                var includeUnavailable = QBool(request, "includeUnavailable") ?? false;
                return Results.Json(ShapesSearch.AvailableInventory(c, room, HalfHours(store, c, room, day, day.AddDays(1), includeUnavailable), Store.UtcOf(c, day.AddHours(9)), Store.UtcOf(c, day.AddHours(10))));
            }));

            // IReservationApi: community meeting rooms' open half hours between From and To ([Query] InventoryTypeId, From, To); those booked or already begun are not available
            // (the coordinator's GetOpenAvailabilities marks an amended booking's own half hours available again).
            authed.MapGet("/centres/{centreNumber:int}/inventories/cmr/availabilityBreakdown", (int centreNumber, HttpRequest request, Store store) => WithCentre(store, centreNumber, c =>
            {
                var from = (QDate(request, "from") ?? Store.LocalOf(c, DateTime.UtcNow)).Date;
                var to = QDate(request, "to") ?? from.AddDays(1);
                return Results.Json(c.Rooms.Where(r => r.IsCommunityMeetingRoom)
                    .Select(r => ShapesSearch.AvailableInventory(c, r, HalfHours(store, c, r, from, to, true), Store.UtcOf(c, from.AddHours(9)), Store.UtcOf(c, from.AddHours(10)))).ToList());
            }));

            // IFavouriteCentresApi: add (body: the centre number) and remove; reads are in TabRoutes.
            authed.MapPost("/favouriteCentres", ([FromBody] int centreNumber, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var user = store.User(http.SessionOf().UserId);
                    if (store.Centre(centreNumber) == null)
                    {
                        return Results.NotFound();
                    }

                    if (!user.FavouriteCentres.Contains(centreNumber))
                    {
                        if (user.FavouriteCentres.Count >= Math.Max(store.UiConfiguration.FavouriteLocationsMaxNumber, 1))
                        {
                            return Results.Conflict(new { error = "favourite locations limit reached" });
                        }

                        user.FavouriteCentres.Add(centreNumber);
                    }

                    return Results.Ok();
                }
            });

            authed.MapDelete("/favouriteCentres/{centreNumber:int}", (int centreNumber, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    return store.User(http.SessionOf().UserId).FavouriteCentres.Remove(centreNumber) ? Results.Ok() : Results.NotFound();
                }
            });

            // IWorkspacesDiscountsApi: the location's time-slot discounts for a product type on a week day.
            app.MapGet("/workspaces-discounts", (HttpRequest request, Store store) => Read(store, () =>
            {
                var location = request.QueryInt(0, "locationNumber");
                var productType = request.QueryInt(0, "productTypeId");
                var weekDay = request.Query("weekDay") ?? string.Empty;
                var discounts = store.TimeSlotDiscounts.FirstOrDefault(d => d.LocationNumber == location && d.ProductTypeId == productType
                                                                            && (d.WeekDays.Count == 0 || d.WeekDays.Contains(weekDay, StringComparer.OrdinalIgnoreCase)));
                return new
                {
                    locationNumber = location,
                    productTypeId = productType,
                    discounts = (discounts?.Discounts ?? new List<TimeSlotDiscount>()).Select(d => new
                    {
                        discountAppliedFrom = TimeSpan.Parse(d.From, CultureInfo.InvariantCulture),
                        discountAppliedTo = TimeSpan.Parse(d.To, CultureInfo.InvariantCulture),
                        discountPercentage = d.Percentage,
                        discountType = d.Type
                    }).ToList()
                };
            }));

            app.MapGet("/countries/fromIp", (Store store) => Read(store, () => store.CountryFromIp));

            // IPoliciesApi (IPoliciesApi.HyphenatedRoutes.cs): the booking cancellation terms link (Policy: href, rel).
            app.MapGet("/links/termsAndConditions/booking", (Store store) => Read(store, () => new { href = store.BookingTermsLink.Href, rel = store.BookingTermsLink.Rel }));

            authed.MapGet("/benefits/businessSavings", (Store store) =>
            {
                lock (store)
                {
                    return store.BusinessSavings?.Discounts == null && store.BusinessSavings?.TechSavingsProgram == null ? Results.NotFound() : Results.Json(store.BusinessSavings);
                }
            });

            // IOrderServicesApi: the catalogue, and an enquiry e-mailed to the contact's home centre.
            authed.MapGet("/services/catalog", (Store store) => Read(store, () => store.OrderServices));

            authed.MapPost("/services/enquiry", (ServicesEnquiryBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var known = store.OrderServices.SelectMany(g => g.Services).Select(s => s.Id).ToHashSet();
                    if (body.ServiceIds == null || body.ServiceIds.Count == 0 || body.ServiceIds.Any(id => !known.Contains(id)) || string.IsNullOrWhiteSpace(body.Email))
                    {
                        return Results.BadRequest(new { error = "known serviceIds and an email are required" });
                    }

                    var session = http.SessionOf();
                    var home = store.Centre(store.Contact(session.ContactId)?.HomeCentre ?? 0);
                    var enquiry = new CentreEnquiry
                    {
                        Id = "enq-" + (store.Enquiries.Count + 1).ToString(CultureInfo.InvariantCulture), Kind = "OrderServices", CentreNumber = home?.CentreNumber,
                        ContactId = session.ContactId, FirstName = body.FirstName, LastName = body.LastName, Email = body.Email, Phone = body.PhoneNumber,
                        Message = body.CompanyName, ServiceIds = body.ServiceIds, CreatedUtc = DateTime.UtcNow
                    };
                    store.Enquiries.Add(enquiry);
                    store.Mail(home?.Email ?? "services@centres.example", "Services enquiry from " + body.CompanyName,
                        body.FirstName + " " + body.LastName + " (" + body.Email + ") asks about: " + string.Join(", ", body.ServiceIds));
                    return Results.Ok(new { id = enquiry.Id });
                }
            });
        }

        // ---- Temporary reservations: hold, recur, change or release slots, confirm into bookings ----
        private static void MapReservations(WebApplication app, RouteGroupBuilder authed)
        {
            // A guest may hold rooms; confirming needs a signed-in contact.
            app.MapPost("/temporaryReservations", (MakeReservationBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var c = store.Centre(body.CentreNumber);
                    if (c == null)
                    {
                        return Results.NotFound(new { error = "unknown centre" });
                    }

                    var session = OptionalSession(http, store);
                    var start = Store.UtcOf(c, body.From);
                    var end = Store.UtcOf(c, body.To);
                    string bookingId = null;
                    if (body.BookingId != null)
                    {
                        var booking = store.Booking(body.BookingId.Value.ToString(CultureInfo.InvariantCulture));
                        if (booking == null || session == null || !Visible(store, session, booking))
                        {
                            return Results.NotFound(new { error = "unknown booking" });
                        }

                        if (booking.IsCancelled || booking.StartUtc <= DateTime.UtcNow)
                        {
                            return Results.Conflict(new { error = "booking can no longer be modified" });
                        }

                        bookingId = booking.Id;
                    }

                    var room = RoomFor(store, c, body.InventoryId, body.SpacePriceRefToken, body.WorkspaceTypeId, body.NumberOfPeople, body.RoomConfigurationId, body.IsCommunityMeetingRoom, start, end, bookingId);
                    if (room == null)
                    {
                        return Results.Conflict(new { error = "no room is free for that time" });
                    }

                    if (room.Capacity < body.NumberOfPeople || end <= start)
                    {
                        return Results.BadRequest(new { error = "room too small or empty time range" });
                    }

                    if (!store.RoomFree(c, room, start, end, bookingId))
                    {
                        return Results.Conflict(new { error = "room not available" });
                    }

                    var reservation = new TempReservation
                    {
                        Id = "tr-" + Store.NewId(9), CentreNumber = c.CentreNumber, SessionId = session?.Id, BookingId = bookingId,
                        IsCommunityMeetingRoom = body.IsCommunityMeetingRoom
                    };
                    reservation.Slots.Add(NewSlot(store, room, body.WorkspaceTypeId, body.NumberOfPeople, start, end, held: true, recurrence: false));
                    store.TemporaryReservations[reservation.Id] = reservation;
                    return Results.Json(ShapesSearch.Reservation(store, reservation));
                }
            });

            // CreateSlotsRequestDto: repeats the first slot and answers the added slots (Daily EveryDay/EveryWeekDay, Weekly with week days, Monthly on a day) until After n or ByDate.
            app.MapPost("/temporaryReservations/{id}/slots", (string id, SlotsBody body, Store store) => WithReservation(store, id, open: true, r =>
            {
                var c = store.Centre(r.CentreNumber);
                var first = r.Slots.FirstOrDefault(s => !s.IsRecurrence);
                if (first == null)
                {
                    return Results.BadRequest(new { error = "no slot to repeat" });
                }

                r.Slots.RemoveAll(s => s.IsRecurrence);
                var room = c.Rooms.First(x => x.Id == first.RoomId);
                var local = Store.LocalOf(c, first.StartUtc);
                var length = first.EndUtc - first.StartUtc;
                foreach (var day in Occurrences(body, local.Date))
                {
                    var start = Store.UtcOf(c, day + local.TimeOfDay);
                    r.Slots.Add(NewSlot(store, room, first.WorkspaceTypeId, first.NumberOfPeople, start, start + length,
                        store.RoomFree(c, room, start, start + length, r.BookingId), recurrence: true));
                }

                return Results.Json(r.Slots.Where(s => s.IsRecurrence).Select(s => ShapesSearch.Slot(store, c, s)).ToList());
            }));

            app.MapDelete("/temporaryReservations/{id}/slots/{slotId}", (string id, string slotId, Store store) => WithReservation(store, id, open: true, r =>
                r.Slots.RemoveAll(s => s.Id == slotId) > 0 ? Results.Text(slotId) : Results.NotFound()));

            // AvailabilityCheckDto: moves a slot to another room or time when that is free (the answer's isUnavailable says whether it was).
            app.MapPost("/temporaryReservations/{id}/slots/availability", (string id, SlotCheckBody body, Store store) => WithReservation(store, id, open: true, r =>
            {
                var c = store.Centre(r.CentreNumber);
                var slot = r.Slots.FirstOrDefault(s => s.Id == body.SlotId);
                var room = c.Rooms.FirstOrDefault(x => x.Id == body.InventoryId);
                if (slot == null || room == null)
                {
                    return Results.NotFound();
                }

                var start = Store.UtcOf(c, body.StartTime);
                var end = Store.UtcOf(c, body.EndTime);
                var people = body.NumberOfPeople > 0 ? body.NumberOfPeople : slot.NumberOfPeople;
                if (end <= start || room.Capacity < people || !store.RoomFree(c, room, start, end, r.BookingId, slot.Id))
                {
                    var asked = new ReservationSlot
                    {
                        Id = slot.Id, ReservationReference = slot.ReservationReference, RoomId = room.Id, WorkspaceTypeId = slot.WorkspaceTypeId,
                        NumberOfPeople = people, StartUtc = start, EndUtc = end, ExpiresUtc = slot.ExpiresUtc
                    };
                    return Results.Json(ShapesSearch.Slot(store, c, asked, unavailable: true));
                }

                slot.RoomId = room.Id;
                slot.StartUtc = start;
                slot.EndUtc = end;
                slot.NumberOfPeople = people;
                slot.Held = true;
                slot.ExpiresUtc = DateTime.UtcNow + Store.HoldLifetime;
                return Results.Json(ShapesSearch.Slot(store, c, slot));
            }));

            // ConfirmTemporaryReservationRequestDto. A card payment is taken only when a test approved one (see MapTestHooks); otherwise
            // the answer is 402 with the pending payment and nothing is booked. On account (or nothing to pay) books at once.
            authed.MapPost("/temporaryReservations/{id}/confirm", (string id, ConfirmBody body, HttpContext http, Store store) => WithReservation(store, id, r =>
            {
                var session = http.SessionOf();
                if (session.ContactId == null)
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                if (r.IsConfirmed)
                {
                    return Results.Conflict(new { error = "already confirmed" });
                }

                var c = store.Centre(r.CentreNumber);
                var wanted = body.Reservations?.Where(x => x.TemporaryReservationSlotId != null).ToList() ?? new List<SlotReservationBody>();
                var slots = wanted.Count > 0 ? r.Slots.Where(s => wanted.Any(w => w.TemporaryReservationSlotId == s.Id)).ToList() : r.Slots.Where(s => s.Held).ToList();
                if (slots.Count == 0 || slots.Any(s => !s.Held || s.ExpiresUtc <= DateTime.UtcNow
                                                       || !store.RoomFree(c, c.Rooms.First(x => x.Id == s.RoomId), s.StartUtc, s.EndUtc, r.BookingId, s.Id)))
                {
                    return Results.Conflict(new { error = "a slot has expired or is no longer free" });
                }

                var services = wanted.ToDictionary(w => w.TemporaryReservationSlotId, w => Services(store, w.RequestedServices));
                if (services.Values.Any(v => v == null))
                {
                    return Results.BadRequest(new { error = "unknown service" });
                }

                var amount = slots.Sum(s => Store.RoomAmount(c.Rooms.First(x => x.Id == s.RoomId), s.StartUtc, s.EndUtc))
                             + services.Values.SelectMany(v => v).Sum(b => (store.CentreServices.First(x => x.Id == b.ServiceId).UnitPrice) * b.Quantity);
                var total = Math.Round(amount * (1 + c.TaxRate), 2);
                var method = PaymentMethodOf(body.PaymentMethodTypeId);
                if (method == "PaymentCard" && total > 0)
                {
                    var payment = store.TakeCardPayment("Booking " + r.Id, session.AccountId, total, c.Currency, body.PaymentMethodId);
                    r.PaymentId = payment.Id;
                    if (payment.Status != "Approved")
                    {
                        return Results.Json(new { error = "payment not taken", paymentId = payment.Id, status = payment.Status }, statusCode: StatusCodes.Status402PaymentRequired);
                    }

                    payment.Status = "Paid";
                }

                foreach (var slot in slots)
                {
                    var booking = r.BookingId != null && slot == slots[0] ? store.Booking(r.BookingId) : null;
                    if (booking == null)
                    {
                        booking = new Booking
                        {
                            Id = store.NextBookingId(), ReferenceNumber = store.NextReferenceNumber(), ContactId = session.ContactId, AccountId = session.AccountId,
                            CentreNumber = c.CentreNumber
                        };
                        store.Bookings.Add(booking);
                    }

                    booking.RoomId = slot.RoomId;
                    booking.StartUtc = slot.StartUtc;
                    booking.EndUtc = slot.EndUtc;
                    booking.NumberOfOccupants = slot.NumberOfPeople;
                    booking.ClientNotes = body.Notes ?? booking.ClientNotes;
                    var extra = store.ExtraOf(booking.Id);
                    extra.HostContactId = body.HostContactId;
                    extra.BillingContactId = body.BillingContactId;
                    extra.PurchaseOrderReference = body.PurchaseOrderReference;
                    extra.PaymentMethodType = method;
                    extra.PaymentMethodId = body.PaymentMethodId;
                    if (services.TryGetValue(slot.Id, out var ordered))
                    {
                        extra.Services.Clear();
                        extra.Services.AddRange(ordered);
                    }

                    r.BookingIds.Add(booking.Id);
                }

                r.IsConfirmed = true;
                r.ConfirmedUtc = DateTime.UtcNow;
                r.PaymentCardId = int.TryParse(body.PaymentMethodId, out var card) && method == "PaymentCard" ? card : null;
                var user = store.User(session.UserId);
                store.Mail(user.Email, "Booking confirmed", string.Join("; ", r.BookingIds.Select(b => "Booking " + store.Booking(b).ReferenceNumber + " at " + c.Name)));
                return Results.Json(ShapesSearch.Reservation(store, r));
            }));
        }

        // ---- Bookings of the signed-in contact (an admin sees the account's) ----
        private static void MapBookings(RouteGroupBuilder authed)
        {
            // [Query] BookingRequestDto: Page, PageSize, OrderBy, ContactId, StartDate, EndDate, CountryIsoCode, CentreNumber, IncludeCancelled, DateTimeKind.
            authed.MapGet("/bookings/my/shortStays", (HttpContext http, Store store) => Read(store, () =>
            {
                var request = http.Request;
                var kind = request.Query("dateTimeKind");
                var from = QDate(request, "startDate");
                var to = QDate(request, "endDate");
                var centre = request.Query("centreNumber");
                var country = request.Query("countryIsoCode");
                var includeCancelled = QBool(request, "includeCancelled") ?? false;
                DateTime Start(Booking b) => string.Equals(kind, "Utc", StringComparison.OrdinalIgnoreCase) ? b.StartUtc : Store.LocalOf(store.Centre(b.CentreNumber), b.StartUtc);
                var found = VisibleBookings(store, http.SessionOf(), request.Query("contactId"))
                    .Where(b => includeCancelled || !b.IsCancelled)
                    .Where(b => from == null || Start(b) >= from)
                    .Where(b => to == null || Start(b) <= to)
                    .Where(b => string.IsNullOrEmpty(centre) || centre.Split(';', ',').Contains(b.CentreNumber.ToString(CultureInfo.InvariantCulture)))
                    .Where(b => string.IsNullOrEmpty(country) || string.Equals(store.Centre(b.CentreNumber).Address?.CountryIsoCode, country, StringComparison.OrdinalIgnoreCase));
                found = (request.Query("orderBy") ?? string.Empty).Contains("desc", StringComparison.OrdinalIgnoreCase)
                    ? found.OrderByDescending(b => b.StartUtc)
                    : found.OrderBy(b => b.StartUtc);
                return Shapes.Paged(found.Select(b => Shapes.Booking(store, b)).ToList(), request.QueryInt(1, "page"), request.QueryInt(10, "pageSize"));
            }));

            // [Query] BookingSummaryRequestDto: counts per centre and product type.
            authed.MapGet("/bookings/my/shortStays/summary", (HttpContext http, Store store) => Read(store, () =>
            {
                var request = http.Request;
                var from = QDate(request, "bookedFrom");
                var to = QDate(request, "bookedTo");
                var country = request.Query("countryISOCode");
                return VisibleBookings(store, http.SessionOf(), request.Query("contactId"))
                    .Where(b => !b.IsCancelled && (from == null || b.StartUtc >= from) && (to == null || b.StartUtc <= to))
                    .Select(b => (Booking: b, Centre: store.Centre(b.CentreNumber), Room: store.Centre(b.CentreNumber).Rooms.First(r => r.Id == b.RoomId)))
                    .Where(x => string.IsNullOrEmpty(country) || string.Equals(x.Centre.Address?.CountryIsoCode, country, StringComparison.OrdinalIgnoreCase))
                    .GroupBy(x => (x.Centre.CentreNumber, x.Room.ProductTypeId))
                    .Select(g => new
                    {
                        countryIsoCode = g.First().Centre.Address?.CountryIsoCode,
                        centreNumber = g.Key.CentreNumber,
                        centreName = g.First().Centre.Name,
                        productTypeId = (int?)g.Key.ProductTypeId,
                        firstBooking = g.Min(x => Store.LocalOf(x.Centre, x.Booking.StartUtc)),
                        lastBooking = g.Max(x => Store.LocalOf(x.Centre, x.Booking.StartUtc)),
                        count = g.Count()
                    }).ToList();
            }));

            // [Query] BookingReportRequestDto: CSV, or Excel as an XML spreadsheet.
            authed.MapGet("/bookings/my/shortStays/reports/download", (HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var request = http.Request;
                    var type = request.Query("reportType") ?? "CSV";
                    if (!string.Equals(type, "CSV", StringComparison.OrdinalIgnoreCase) && !string.Equals(type, "Excel", StringComparison.OrdinalIgnoreCase))
                    {
                        return Results.BadRequest(new { error = "report type not offered" });
                    }

                    var from = QDate(request, "fromDate") ?? DateTime.MinValue;
                    var to = QDate(request, "toDate") ?? DateTime.MaxValue;
                    var rows = VisibleBookings(store, http.SessionOf(), null).Where(b => !b.IsCancelled && b.StartUtc >= from && b.StartUtc <= to).OrderBy(b => b.StartUtc)
                        .Select(b => ReportRow(store, b)).ToList();
                    var header = new[] { "Reference", "Centre", "Room", "Booker", "Start", "End", "Hours", "People", "AmountExTax", "Currency" };
                    if (string.Equals(type, "CSV", StringComparison.OrdinalIgnoreCase))
                    {
                        var csv = string.Join("\r\n", new[] { header }.Concat(rows).Select(r => string.Join(",", r.Select(v => "\"" + v.Replace("\"", "\"\"") + "\""))));
                        return Results.File(Encoding.UTF8.GetBytes(csv), "text/csv", "bookings-utilisation.csv");
                    }

                    string Row(string[] cells) => "<Row>" + string.Concat(cells.Select(v => "<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(v) + "</Data></Cell>")) + "</Row>";
                    var xml = "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">"
                              + "<Worksheet ss:Name=\"Bookings\"><Table>" + Row(header) + string.Concat(rows.Select(Row)) + "</Table></Worksheet></Workbook>";
                    return Results.File(Encoding.UTF8.GetBytes(xml), "application/vnd.ms-excel", "bookings-utilisation.xls");
                }
            });

            // Long-term: the centre is one of the account's long-term centres, or it holds a membership or virtual office there.
            authed.MapGet("/bookings/my/long-term/any/{centreNumber:int}", (int centreNumber, HttpContext http, Store store) => Read(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                return account != null && (account.Centres.Contains(centreNumber)
                                           || account.VirtualOffices.Any(v => v.CentreNumber == centreNumber && v.ValidTo > DateTime.UtcNow)
                                           || store.Memberships.Any(m => m.AccountId == account.Id && m.CentreNumber == centreNumber && (m.EndDate == null || m.EndDate > DateTime.UtcNow)));
            }));

            // The services ordered on the given bookings (bookingIds repeated in the query).
            authed.MapGet("/bookings/servicesales", (HttpContext http, Store store) => Read(store, () =>
            {
                var session = http.SessionOf();
                return http.Request.Query["bookingIds"].Select(id => store.Booking(id)).Where(b => b != null && Visible(store, session, b))
                    .SelectMany(b => store.ExtraOf(b.Id).Services.Select(s => ShapesSearch.BookedService(store, store.Centre(b.CentreNumber), s))).ToList();
            }));

            authed.MapGet("/bookings/{bookingId}", (string bookingId, HttpContext http, Store store) =>
                WithBooking(store, http, bookingId, b => Results.Json(Shapes.Booking(store, b))));

            authed.MapGet("/bookings/{bookingId}/invite", (string bookingId, HttpContext http, Store store) => WithBooking(store, http, bookingId, b =>
            {
                store.BookingExtras.TryGetValue(b.Id, out var extra);
                return Results.Json(new
                {
                    subject = extra?.InviteSubject,
                    additionalComments = extra?.InviteComments,
                    attendees = (extra?.Attendees ?? new List<Attendee>()).Select(a => new { title = a.Title, firstName = a.FirstName, lastName = a.LastName, email = a.Email, languageId = a.LanguageId }).ToList()
                });
            }));

            // MeetingInviteDto: the attendee list replaces the previous one; each attendee is e-mailed the meeting.
            authed.MapPost("/bookings/{bookingId}/invite", (string bookingId, InviteBody body, HttpContext http, Store store) => WithBooking(store, http, bookingId, b =>
            {
                if (b.IsCancelled || body.Attendees == null || body.Attendees.Any(a => string.IsNullOrWhiteSpace(a.Email)))
                {
                    return Results.BadRequest(new { error = "an active booking and attendee e-mails are required" });
                }

                var extra = store.ExtraOf(b.Id);
                extra.InviteSubject = body.Subject;
                extra.InviteComments = body.AdditionalComments;
                extra.Attendees.Clear();
                extra.Attendees.AddRange(body.Attendees);
                var c = store.Centre(b.CentreNumber);
                foreach (var a in body.Attendees)
                {
                    store.Mail(a.Email, body.Subject ?? "Meeting invitation",
                        "You are invited to a meeting at " + c.Name + " on " + Store.LocalOf(c, b.StartUtc).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + ". " + body.AdditionalComments);
                }

                return Results.Ok();
            }));

            // BookingCancellationDto: an enquiry with the fee (the full price within 24 hours of the start, else nothing), then its confirmation.
            authed.MapPost("/bookings/cancel", (CancelBody body, HttpContext http, Store store) => WithBooking(store, http, body.BookingId, b =>
            {
                if (b.IsCancelled || b.StartUtc <= DateTime.UtcNow)
                {
                    return Results.Conflict(new { error = "booking can no longer be cancelled" });
                }

                var room = store.Centre(b.CentreNumber).Rooms.First(r => r.Id == b.RoomId);
                var request = new CancellationRequest
                {
                    Id = "cx-" + Store.NewId(9), BookingId = b.Id, MajorReasonId = body.MajorReasonId, MinorReasonId = body.MinorReasonId,
                    CancellationDate = body.CancellationDate ?? DateTime.UtcNow,
                    FeeExTax = b.StartUtc - DateTime.UtcNow < TimeSpan.FromHours(24) ? Store.RoomAmount(room, b.StartUtc, b.EndUtc) : 0m
                };
                // The booked services are charged on the same terms as the room.
                request.ServicesExTax = request.FeeExTax == 0m ? 0m : store.ExtraOf(b.Id).Services
                    .Sum(s => (store.CentreServices.FirstOrDefault(x => x.Id == s.ServiceId)?.UnitPrice ?? 0m) * s.Quantity);
                store.CancellationRequests[request.Id] = request;
                return Results.Json(ShapesSearch.Cancellation(store, request));
            }));

            authed.MapPost("/bookings/cancel/{cancellationEnquiryId}/confirm", (string cancellationEnquiryId, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    if (!store.CancellationRequests.TryGetValue(cancellationEnquiryId, out var request) || !Visible(store, http.SessionOf(), store.Booking(request.BookingId)))
                    {
                        return Results.NotFound();
                    }

                    var b = store.Booking(request.BookingId);
                    if (!request.Confirmed)
                    {
                        if (b.IsCancelled || b.StartUtc <= DateTime.UtcNow)
                        {
                            return Results.Conflict(new { error = "booking can no longer be cancelled" });
                        }

                        b.IsCancelled = true;
                        request.Confirmed = true;
                        store.Mail(store.User(http.SessionOf().UserId).Email, "Booking cancelled", "Booking " + b.ReferenceNumber + " is cancelled.");
                    }

                    return Results.Json(ShapesSearch.Cancellation(store, request));
                }
            });

            authed.MapGet("/calendar/bookingEvent/{bookingId}/download", (string bookingId, HttpContext http, Store store) => WithBooking(store, http, bookingId, b =>
            {
                var c = store.Centre(b.CentreNumber);
                var room = c.Rooms.First(r => r.Id == b.RoomId);
                string Utc(DateTime t) => t.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
                var ics = string.Join("\r\n",
                    "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//PantheonApi stand-in//EN", "BEGIN:VEVENT",
                    "UID:booking-" + b.Id + "@pantheon.example", "DTSTAMP:" + Utc(DateTime.UtcNow), "DTSTART:" + Utc(b.StartUtc), "DTEND:" + Utc(b.EndUtc),
                    "SUMMARY:" + room.Name + " - " + c.Name, "LOCATION:" + c.Address?.AddressLine1 + "\\, " + c.Address?.City,
                    "DESCRIPTION:Booking " + b.ReferenceNumber + (b.IsCancelled ? " (cancelled)" : string.Empty), "END:VEVENT", "END:VCALENDAR");
                return Results.Text(ics, "text/calendar");
            }));

            // AddOrAmendServicesRequestDto: the requested services replace those ordered (quantity 0 drops one).
            authed.MapPost("/bookings/{bookingId}/services", (string bookingId, ServicesBody body, HttpContext http, Store store) => WithBooking(store, http, bookingId, b =>
            {
                var ordered = Services(store, body.RequestedServices);
                if (ordered == null || b.IsCancelled)
                {
                    return Results.BadRequest(new { error = "unknown service or cancelled booking" });
                }

                var extra = store.ExtraOf(b.Id);
                extra.Services.Clear();
                extra.Services.AddRange(ordered);
                b.ClientNotes = body.Notes;
                return Results.Ok();
            }));
        }

        // ---- Virtual office and membership plans, purchase (card) and membership upgrade ----
        private static void MapProducts(WebApplication app, RouteGroupBuilder authed)
        {
            app.MapGet("/products/{productType}/availability", (string productType, HttpRequest request, Store store) => Read(store, () =>
            {
                var country = request.Query("countryIsoCode");
                var centre = store.Centres.FirstOrDefault(c => string.Equals(c.Address?.CountryIsoCode, country, StringComparison.OrdinalIgnoreCase)
                                                              && store.PlansAt(TypeName(productType), c.CentreNumber).Any());
                return new { centreNumber = centre?.CentreNumber, isProvisional = false };
            }));

            app.MapGet("/products/{productType}/plans", (string productType, HttpRequest request, Store store) =>
                WithCentre(store, request.QueryInt(0, "centreNumber"), c =>
                    Results.Json(ShapesSearch.PlanResponse(c, TypeName(productType), store.PlansAt(TypeName(productType), c.CentreNumber), QInt(request, "agreementLength")))));

            app.MapGet("/products/{productType}/plans/{productVariantId:int}/agreements", (string productType, int productVariantId, HttpRequest request, Store store) =>
                WithPlan(store, productType, productVariantId, request.QueryInt(0, "centreNumber"), (c, p) =>
                {
                    var start = DateTime.UtcNow.Date.AddDays(1);
                    return Results.Json(new
                    {
                        centreNumber = c.CentreNumber,
                        productType = TypeName(productType),
                        productVariantId = p.ProductVariantId,
                        productUsageDays = request.QueryInt(0, "productUsageDays"),
                        defaultStartDate = QDate(request, "customStartDate") ?? start,
                        minimumStartDate = start,
                        maximumStartDate = start.AddDays(90),
                        productVariantAgreements = p.AgreementTypes.Select(a => new
                        {
                            minimumTerm = (int?)ShapesSearch.Months(a), maximumTerm = (int?)ShapesSearch.Months(a), agreementType = ShapesSearch.AgreementName(a)
                        }).ToList(),
                        customStartDate = QDate(request, "customStartDate")
                    });
                }));

            // [Query] ProductPlanPricingRequestDto: the monthly price, and the first payment (pro-rata rest of the start month plus activation fee).
            app.MapGet("/products/{productType}/plans/{productVariantId:int}/agreements/pricing", (string productType, int productVariantId, HttpRequest request, Store store) =>
                WithPlan(store, productType, productVariantId, request.QueryInt(0, "centreNumber"), (c, p) =>
                {
                    var agreement = request.Query("agreementType") ?? p.AgreementTypes.FirstOrDefault();
                    var days = request.QueryInt(0, "productUsageDays");
                    var start = (QDate(request, "startDate") ?? DateTime.UtcNow.Date.AddDays(1)).Date;
                    var (monthly, proRata, monthEnd) = FirstMonth(p, agreement, days, start);
                    var initial = proRata + p.ActivationFee;
                    var lines = new List<object>
                    {
                        new { price = ShapesSearch.Price(c, proRata, monthly, "Month", 4), type = "ProRataFee", startDate = start, endDate = monthEnd, localPrice = ShapesSearch.Price(c, proRata, monthly, "Month", 4) }
                    };
                    if (p.ActivationFee > 0)
                    {
                        lines.Add(new { price = ShapesSearch.Price(c, p.ActivationFee, p.ActivationFee, "Item", 3), type = "ActivationFee", startDate = start, endDate = start, localPrice = ShapesSearch.Price(c, p.ActivationFee, p.ActivationFee, "Item", 3) });
                    }

                    return Results.Json(new
                    {
                        centreNumber = c.CentreNumber,
                        productType = TypeName(productType),
                        productVariantId = p.ProductVariantId,
                        initialTotalLocalPrice = ShapesSearch.Price(c, initial, initial, "Item", 3),
                        price = ShapesSearch.Price(c, monthly, monthly, "Month", 4),
                        initialTotalPrice = ShapesSearch.Price(c, initial, initial, "Item", 3),
                        lineItems = lines,
                        localPrice = ShapesSearch.Price(c, monthly, monthly, "Month", 4),
                        renewDate = (DateTime?)start.AddMonths(ShapesSearch.Months(agreement))
                    });
                }));

            // ProductsBenefitsInfoDto: each plan feature is a benefit row, ticked for the plans that have it.
            app.MapGet("/products/{productType}/benefits", (string productType, HttpRequest request, Store store) => Read(store, () =>
            {
                var plans = request.Query["productVariantIds"].Select(v => int.TryParse(v, out var n) ? store.Plan(TypeName(productType), n) : null).Where(p => p != null).ToList();
                return new
                {
                    productType = TypeName(productType),
                    productVariantIds = plans.Select(p => new { id = p.ProductVariantId, name = p.Name }).ToList(),
                    productVariantBenefitCategories = new[]
                    {
                        new
                        {
                            description = "Included",
                            benefits = plans.SelectMany(p => p.Features).Distinct().Select(f => new
                            {
                                title = f, subtitle = (string)null,
                                values = plans.ToDictionary(p => p.ProductVariantId.ToString(CultureInfo.InvariantCulture), p => p.Features.Contains(f))
                            }).ToList()
                        }
                    }
                };
            }));

            app.MapGet("/products/{productType}/frequently-asked-questions", (string productType, HttpRequest request, Store store) =>
                ProductText(store, productType, request.QueryInt(0, "centreNumber"), t => t.Faq, "Frequently asked questions"));

            app.MapGet("/Products/{productType}/terms-and-conditions", (string productType, HttpRequest request, Store store) =>
                ProductText(store, productType, request.QueryInt(0, "centreNumber"), t => t.Terms, "Terms and conditions"));

            // Membership upgrade: an amend enquiry lists the other plans at the membership's centre; confirming moves the membership to the chosen plan (billed to the account).
            authed.MapPost("/products/{productType}/amend-enquiries", (string productType, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var membership = store.ActiveMembershipsOf(http.SessionOf().ContactId).FirstOrDefault();
                    var c = membership == null ? null : store.Centre(membership.CentreNumber);
                    if (c == null)
                    {
                        return Results.NotFound(new { error = "no active membership" });
                    }

                    var type = TypeName(productType);
                    var current = store.PlansAt(type, c.CentreNumber).FirstOrDefault(p => p.ClassificationId == membership.ClassificationId);
                    var enquiry = new AmendEnquiry { Id = "amd-" + Store.NewId(9), MembershipId = membership.Id, ProductType = type, AmendDate = QDate(http.Request, "amendDate") ?? DateTime.UtcNow.Date };
                    store.AmendEnquiries[enquiry.Id] = enquiry;
                    var remaining = current == null ? null : new
                    {
                        productVariantId = current.ProductVariantId,
                        agreementType = "MonthToMonth",
                        price = ShapesSearch.PlanPricing(c, current, "MonthToMonth", 0, true)
                    };
                    return Results.Json(ShapesSearch.PlanResponse(c, type, store.PlansAt(type, c.CentreNumber).Where(p => p != current), null, enquiry.Id, remaining));
                }
            });

            authed.MapPost("/products/{productType}/amend-enquiries/{amendId}/confirm", (string productType, string amendId, AmendBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    if (!store.AmendEnquiries.TryGetValue(amendId, out var enquiry) || enquiry.Confirmed)
                    {
                        return Results.NotFound();
                    }

                    var membership = store.Memberships.FirstOrDefault(m => m.Id == enquiry.MembershipId && m.ContactId == http.SessionOf().ContactId);
                    var plan = store.Plan(enquiry.ProductType, body.ProductVariantId);
                    if (membership == null || plan == null || !plan.Centres.Contains(membership.CentreNumber))
                    {
                        return Results.BadRequest(new { error = "unknown plan for this membership" });
                    }

                    membership.Name = plan.Name;
                    membership.ClassificationId = plan.ClassificationId;
                    membership.MonthlyPrice = ShapesSearch.MonthlyAmount(plan, ShapesSearch.AgreementName(body.AgreementType), body.ProductUsageDays);
                    membership.IncludesCommunityMeetingRoom = plan.IncludesCommunityMeetingRoom;
                    enquiry.Confirmed = true;
                    return Results.Ok();
                }
            });

            // LtoPaymentPreauthorizationRequestDto: the card payment for the first charge. It is authorised only when a test approved one
            // (see MapTestHooks); otherwise it stays pending and the purchase that follows answers 402.
            authed.MapPost("/Products/{productType}/plans/{productVariantId:int}/preauthorize", (string productType, int productVariantId, PurchaseBody body, Store store) =>
                WithPlan(store, productType, productVariantId, body.CentreNumber, (c, p) =>
                {
                    if (store.Account(body.AccountId) == null || string.IsNullOrEmpty(body.PaymentCard?.PaymentProviderReference))
                    {
                        return Results.BadRequest(new { error = "account and payment card are required" });
                    }

                    var first = FirstMonth(p, ShapesSearch.AgreementName(body.AgreementType), body.ProductUsageDays, (body.StartDate == default ? DateTime.UtcNow.Date.AddDays(1) : body.StartDate).Date).ProRata + p.ActivationFee;
                    var payment = store.TakeCardPayment(p.ProductType + " " + p.Name, body.AccountId, Math.Round(first * (1 + c.TaxRate), 2), c.Currency, body.PaymentCard.PaymentProviderReference);
                    return Results.Json(new { isThreeDsChallenged = false, threeDsChallengeUrl = (string)null, paymentPreauthorizationId = payment.Id });
                }));

            // LtoPaymentPurchaseRequestDto: with an authorised payment, adds the virtual office (and its agreement, listed among products) or membership; 422 when the contact already has one there.
            authed.MapPost("/Products/{productType}/plans/{productVariantId:int}/purchase", (string productType, int productVariantId, PurchaseBody body, Store store) =>
                WithPlan(store, productType, productVariantId, body.CentreNumber, (c, p) =>
                {
                    var account = store.Account(body.AccountId);
                    var contact = store.Contact(body.ContactId);
                    var payment = store.Payments.FirstOrDefault(x => x.Id == body.PreAuthorizationId && x.AccountId == body.AccountId);
                    if (account == null || contact == null || contact.AccountId != account.Id || payment == null)
                    {
                        return Results.BadRequest(new { error = "unknown account, contact or preauthorization" });
                    }

                    if (payment.Status != "Approved")
                    {
                        return Results.Json(new { error = "payment not taken", paymentId = payment.Id, status = payment.Status }, statusCode: StatusCodes.Status402PaymentRequired);
                    }

                    var start = body.StartDate == default ? DateTime.UtcNow.Date.AddDays(1) : body.StartDate;
                    var months = ShapesSearch.Months(ShapesSearch.AgreementName(body.AgreementType));
                    if (TypeName(productType) == "VirtualOffice")
                    {
                        if (account.VirtualOffices.Any(v => v.CentreNumber == c.CentreNumber && v.ValidTo > start))
                        {
                            return Results.StatusCode(StatusCodes.Status422UnprocessableEntity);
                        }

                        account.VirtualOffices.Add(new VirtualOffice { CentreNumber = c.CentreNumber, FreeVisitsPerMonth = p.FreeVisitsPerMonth, EndSaleType = "Renewal", ValidFrom = start, ValidTo = start.AddMonths(months) });
                        store.Agreements.Add(new Agreement
                        {
                            Id = store.NextNumber().ToString(), AccountId = account.Id, ContactId = contact.Id, CentreNumber = c.CentreNumber, ProductTypeId = ProductTypes["VirtualOffice"],
                            InventoryName = p.Name, StartDate = start, EndDate = start.AddMonths(months),
                            MonthlyPrice = ShapesSearch.MonthlyAmount(p, ShapesSearch.AgreementName(body.AgreementType), body.ProductUsageDays),
                            IsMonthToMonth = ShapesSearch.AgreementName(body.AgreementType) == "MonthToMonth"
                        });
                    }
                    else
                    {
                        if (store.ActiveMembershipsOf(contact.Id).Any() || store.Memberships.Any(m => m.ContactId == contact.Id && m.StartDate > DateTime.UtcNow))
                        {
                            return Results.StatusCode(StatusCodes.Status422UnprocessableEntity);
                        }

                        store.Memberships.Add(new Membership
                        {
                            Id = Store.NextNumberedId("mem-", store.Memberships.Select(m => m.Id), 7001), ContactId = contact.Id, AccountId = account.Id, CentreNumber = c.CentreNumber, Name = p.Name,
                            ClassificationId = p.ClassificationId, StartDate = start, MonthlyPrice = ShapesSearch.MonthlyAmount(p, ShapesSearch.AgreementName(body.AgreementType), body.ProductUsageDays),
                            IncludesCommunityMeetingRoom = p.IncludesCommunityMeetingRoom
                        });
                    }

                    if (!account.Centres.Contains(c.CentreNumber))
                    {
                        account.Centres.Add(c.CentreNumber);
                    }

                    payment.Status = "Paid";
                    store.Mail(contact.Email, p.Name + " purchased", p.Name + " at " + c.Name + " from " + start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".");
                    return Results.Ok();
                }));
        }

        // ---- Test-only hooks: nothing in the app calls these; tests use them to approve card payments and to read them back. ----
        private static void MapTestHooks(WebApplication app)
        {
            // Test-only: the next `count` card payments (default 1) are approved instead of staying pending.
            app.MapPost("/test/payments/approve-next", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    store.PaymentApprovalsQueued += Math.Max(request.QueryInt(1, "count"), 1);
                    return Results.Json(new { approvalsQueued = store.PaymentApprovalsQueued });
                }
            });

            // Test-only: every card payment asked for, with its status (Pending, Approved, Paid).
            app.MapGet("/test/payments", (Store store) => Read(store, () => store.Payments.ToList()));

            // Test-only: sets the direct debit type of the countries in the query (?GBR=Simple), as seeded in directDebitCountries.
            app.MapPost("/test/direct-debit-countries", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    foreach (var q in request.Query)
                    {
                        store.DirectDebitCountries[q.Key]["type"] = (string)q.Value;
                    }

                    return Results.Json(store.DirectDebitCountries);
                }
            });
        }

        // ---- Helpers ----
        public static IResult Read(Store store, Func<object> build)
        {
            lock (store)
            {
                return Results.Json(build());
            }
        }

        public static Session OptionalSession(HttpContext http, Store store) =>
            http.Items[nameof(Session)] as Session ?? store.FindSession(Program.TokenOf(http.Request));

        public static int? QInt(HttpRequest request, params string[] names) => int.TryParse(request.Query(names), out var n) ? n : null;

        public static bool? QBool(HttpRequest request, params string[] names) => bool.TryParse(request.Query(names), out var b) ? b : null;

        private static double? QDouble(HttpRequest request, params string[] names) =>
            double.TryParse(request.Query(names), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;

        /// <summary>The monthly price, and the pro-rata part of it for the rest of the start month (the first payment's fee, as priced and as charged).</summary>
        private static (decimal Monthly, decimal ProRata, DateTime MonthEnd) FirstMonth(ProductPlan p, string agreement, int days, DateTime start)
        {
            var monthly = ShapesSearch.MonthlyAmount(p, agreement, days);
            var monthEnd = new DateTime(start.Year, start.Month, DateTime.DaysInMonth(start.Year, start.Month));
            return (monthly, Math.Round(monthly * ((monthEnd - start).Days + 1) / DateTime.DaysInMonth(start.Year, start.Month), 2), monthEnd);
        }

        /// <summary>Refit sends query dates invariant ("06/12/2030 09:00:00") or ISO; both parse.</summary>
        public static DateTime? QDate(HttpRequest request, params string[] names) =>
            DateTime.TryParse(request.Query(names), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d) ? d : null;

        private static (DateTime From, DateTime To) Window(Centre c, HttpRequest request, string from, string to)
        {
            var start = QDate(request, from) ?? Store.LocalOf(c, DateTime.UtcNow).Date.AddDays(1).AddHours(9);
            return (Store.UtcOf(c, start), Store.UtcOf(c, QDate(request, to) ?? start.AddHours(1)));
        }

        /// <summary>A product type given by name or number ("MeetingRoom" or "3000"), as its number.</summary>
        public static int TypeOf(string text, int fallback = 0) =>
            text != null && ProductTypes.TryGetValue(text, out var n) ? n : int.TryParse(text, out var m) ? m : fallback;

        private static int TypeOf(JsonElement e, int fallback) => e.ValueKind switch
        {
            JsonValueKind.Number => e.GetInt32(),
            JsonValueKind.String => TypeOf(e.GetString(), fallback),
            _ => fallback
        };

        /// <summary>A product type given by name or number, as its name ("10000" → "VirtualOffice").</summary>
        public static string TypeName(string text) =>
            ProductTypes.Keys.FirstOrDefault(k => string.Equals(k, text, StringComparison.OrdinalIgnoreCase))
            ?? ProductTypes.FirstOrDefault(p => p.Value.ToString(CultureInfo.InvariantCulture) == text).Key ?? text;

        private static IResult WithCentre(Store store, int centreNumber, Func<Centre, IResult> answer)
        {
            lock (store)
            {
                var c = store.Centre(centreNumber);
                return c == null ? Results.NotFound(new { error = "unknown centre" }) : answer(c);
            }
        }

        private static IResult WithPlan(Store store, string productType, int variantId, int centreNumber, Func<Centre, ProductPlan, IResult> answer) =>
            WithCentre(store, centreNumber, c =>
            {
                var plan = store.Plan(TypeName(productType), variantId);
                return plan == null || !plan.Centres.Contains(c.CentreNumber) ? Results.NotFound(new { error = "plan not offered at this centre" }) : answer(c, plan);
            });

        private static IResult WithReservation(Store store, string id, Func<TempReservation, IResult> answer) => WithReservation(store, id, false, answer);

        /// <summary>With open: the slots of a confirmed reservation can no longer change.</summary>
        private static IResult WithReservation(Store store, string id, bool open, Func<TempReservation, IResult> answer)
        {
            lock (store)
            {
                return !store.TemporaryReservations.TryGetValue(id, out var r) ? Results.NotFound(new { error = "unknown reservation" })
                    : open && r.IsConfirmed ? Results.Conflict(new { error = "reservation already confirmed" })
                    : answer(r);
            }
        }

        private static IResult WithBooking(Store store, HttpContext http, string bookingId, Func<Booking, IResult> answer)
        {
            lock (store)
            {
                var b = bookingId == null ? null : store.Booking(bookingId);
                return b == null || !Visible(store, http.SessionOf(), b) ? Results.NotFound(new { error = "unknown booking" }) : answer(b);
            }
        }

        private static IResult ProductText(Store store, string productType, int centreNumber, Func<ProductContent, List<TextSection>> pick, string title) =>
            WithCentre(store, centreNumber, c =>
            {
                var key = store.ProductTexts.Keys.FirstOrDefault(k => string.Equals(k, TypeName(productType), StringComparison.OrdinalIgnoreCase));
                return key == null
                    ? Results.NotFound()
                    : Results.Json(ShapesSearch.PolicyContent(title, pick(store.ProductTexts[key]), new Dictionary<string, string> { ["centreName"] = c.Name, ["brand"] = c.Brand }));
            });

        private static bool IsAdmin(Store store, Session session) => store.Contact(session.ContactId)?.IsAdmin == true;

        public static bool Visible(Store store, Session session, Booking b) =>
            b != null && (b.ContactId == session.ContactId || IsAdmin(store, session) && b.AccountId == session.AccountId);

        private static IEnumerable<Booking> VisibleBookings(Store store, Session session, string contactId) =>
            store.Bookings.Where(b => Visible(store, session, b) && (string.IsNullOrEmpty(contactId) || b.ContactId == contactId));

        private static string[] ReportRow(Store store, Booking b)
        {
            var c = store.Centre(b.CentreNumber);
            var room = c.Rooms.First(r => r.Id == b.RoomId);
            var contact = store.Contact(b.ContactId);
            string F(DateTime t) => Store.LocalOf(c, t).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            return new[]
            {
                b.ReferenceNumber.ToString(CultureInfo.InvariantCulture), c.Name, room.Name, contact == null ? string.Empty : contact.FirstName + " " + contact.LastName,
                F(b.StartUtc), F(b.EndUtc), (b.EndUtc - b.StartUtc).TotalHours.ToString("0.##", CultureInfo.InvariantCulture), b.NumberOfOccupants.ToString(CultureInfo.InvariantCulture),
                Store.RoomAmount(room, b.StartUtc, b.EndUtc).ToString("0.00", CultureInfo.InvariantCulture), c.Currency?.Id
            };
        }

        private static object PagedByToken<T>(List<T> all, HttpRequest request)
        {
            var pageSize = Math.Max(request.QueryInt(10, "pageSize"), 1);
            string token = request.Headers["X-Continuation"];
            var skip = int.TryParse(token, out var n) ? n : (Math.Max(request.QueryInt(1, "page"), 1) - 1) * pageSize;
            var results = all.Skip(skip).Take(pageSize).ToList();
            return new
            {
                page = skip / pageSize + 1,
                pageSize,
                totalPages = (all.Count + pageSize - 1) / pageSize,
                totalCount = all.Count,
                results,
                continuationToken = skip + results.Count < all.Count ? (skip + results.Count).ToString(CultureInfo.InvariantCulture) : null,
                facetResults = new Dictionary<string, List<string>>()
            };
        }

        /// <summary>The signed-in profile's distance unit: "mi" when its DistanceUnits preference is Mi (2), else "km" (also for guests).</summary>
        private static string UnitOf(HttpContext http, Store store) =>
            OptionalSession(http, store) is { } session && store.UserOf(session).Preferences.Any(p => p.Type == "DistanceUnits" && p.Value == "2") ? "mi" : "km";

        private static double? InUnit(double? km, string unit) => unit == "mi" && km != null ? Math.Round(km.Value / 1.609344, 2) : km;

        private static object CentreAvailability(Store store, Centre c, double? distance, AvailabilityBody body, string unit = "km")
        {
            var start = Store.UtcOf(c, body.From);
            var end = Store.UtcOf(c, body.To);
            var rooms = Store.RoomsFitting(c, TypeOf(body.ProductTypeId, body.InventoryTypeId), body.NumberOfPeople, body.RoomConfigurationId).ToList();
            var free = rooms.Where(r => store.RoomFree(c, r, start, end, body.BookingId?.ToString(CultureInfo.InvariantCulture))).ToList();
            var cheapest = (free.Count > 0 ? free : rooms).OrderBy(r => Store.RoomAmount(r, start, end)).FirstOrDefault();
            var price = cheapest == null ? null : ShapesSearch.RoomPrice(c, cheapest, start, end);
            return new
            {
                centre = ShapesSearch.Centre(store, c, distance, unit),
                distance = new { value = distance ?? 0.0, unit },
                lowestPrice = price,
                lowestLocalPrice = price,
                isAvailable = free.Count > 0 || OffersVirtualOffice(store, c, body),
                isProvisional = TypeOf(body.ProductTypeId, body.InventoryTypeId) == ProductTypes["VirtualOffice"] && !OffersVirtualOffice(store, c, body),
                isVcSuitable = false
            };
        }

        /// <summary>A virtual office search finds the centres that offer a virtual office plan (a virtual office is no room).</summary>
        private static bool OffersVirtualOffice(Store store, Centre c, AvailabilityBody body) =>
            TypeOf(body.ProductTypeId, body.InventoryTypeId) == ProductTypes["VirtualOffice"] && store.PlansAt("VirtualOffice", c.CentreNumber).Any();

        private static IEnumerable<Room> InventoryQuery(Centre c, HttpRequest request) =>
            Store.RoomsFitting(c, request.QueryInt(0, "inventoryTypeId"), QInt(request, "numberOfPeople"), QInt(request, "roomConfigurationId"), null);

        private static IEnumerable<object> HalfHours(Store store, Centre c, Room room, DateTime fromLocal, DateTime toLocal, bool includeUnavailable)
        {
            for (var t = fromLocal; t < toLocal; t = t.AddMinutes(30))
            {
                var start = Store.UtcOf(c, t);
                var open = Store.WithinOpeningHours(c, start, start.AddMinutes(30));
                var free = open && start >= DateTime.UtcNow && store.RoomFree(c, room, start, start.AddMinutes(30));
                if (open && (free || includeUnavailable))
                {
                    yield return ShapesSearch.Availability(c, start, start.AddMinutes(30), free, open);
                }
            }
        }

        private static int TourCount(Store store, Centre c, DateTime localDay) =>
            store.Enquiries.Count(e => e.Kind == "CentreVisit" && e.CentreNumber == c.CentreNumber && e.PreferredUtc != null && Store.LocalOf(c, e.PreferredUtc.Value).Date == localDay);

        private static IResult Enquire(Store store, Session session, Centre c, EnquiryBody body, string centreName)
        {
            if (string.IsNullOrWhiteSpace(body.Email) || string.IsNullOrWhiteSpace(body.FirstName) || string.IsNullOrWhiteSpace(body.LastName))
            {
                return Results.BadRequest(new { error = "firstName, lastName and email are required" });
            }

            var kind = body.ContactRequestType ?? "SubmitEnquiry";
            DateTime? preferred = null;
            if (string.Equals(kind, "CentreVisit", StringComparison.OrdinalIgnoreCase) && c != null)
            {
                kind = "CentreVisit";
                preferred = Store.UtcOf(c, body.PreferredApptDateTime);
                var local = Store.LocalOf(c, preferred.Value);
                if (preferred <= DateTime.UtcNow || local.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday
                                                 || !Store.WithinOpeningHours(c, preferred.Value, preferred.Value.AddMinutes(30)) || TourCount(store, c, local.Date) >= 2)
                {
                    return Results.Conflict(new { error = "no tour can be offered at that time" });
                }
            }

            var enquiry = new CentreEnquiry
            {
                Id = "enq-" + (store.Enquiries.Count + 1).ToString(CultureInfo.InvariantCulture), Kind = kind, CentreNumber = c?.CentreNumber, ContactId = session?.ContactId,
                FirstName = body.FirstName, LastName = body.LastName, Email = body.Email, Phone = (body.PhoneDialingCode + " " + body.Phone).Trim(),
                Message = body.MessageText, PreferredUtc = preferred, CreatedUtc = DateTime.UtcNow
            };
            store.Enquiries.Add(enquiry);
            var where = c?.Name ?? centreName ?? "a location";
            store.Mail(c?.Email ?? "sales@centres.example", kind + " from " + body.FirstName + " " + body.LastName, (body.MessageText ?? string.Empty) + (preferred == null ? string.Empty : " Preferred: " + Store.LocalOf(c, preferred.Value).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)));
            store.Mail(body.Email, "We received your request", "Thank you for contacting " + where + ".");
            return Results.Ok(new { id = enquiry.Id });
        }

        private static Room RoomFor(Store store, Centre c, int? inventoryId, string token, int workspaceTypeId, int people, int? configuration, bool cmr, DateTime start, DateTime end, string bookingId)
        {
            if (inventoryId > 0)
            {
                return c.Rooms.FirstOrDefault(r => r.Id == inventoryId);
            }

            if (token != null && token.StartsWith("room-", StringComparison.Ordinal) && int.TryParse(token.Substring(5), out var id))
            {
                return c.Rooms.FirstOrDefault(r => r.Id == id);
            }

            var type = c.Rooms.Any(r => r.ProductTypeId == workspaceTypeId) ? workspaceTypeId : 0;
            return Store.RoomsFitting(c, type, people, configuration, cmr).OrderBy(r => r.Capacity).FirstOrDefault(r => store.RoomFree(c, r, start, end, bookingId));
        }

        private static ReservationSlot NewSlot(Store store, Room room, int workspaceTypeId, int people, DateTime start, DateTime end, bool held, bool recurrence) => new()
        {
            Id = "slot-" + Store.NewId(9),
            ReservationReference = store.TemporaryReservations.Values.Sum(r => r.Slots.Count) + 1,
            RoomId = room.Id,
            WorkspaceTypeId = workspaceTypeId > 0 ? workspaceTypeId : room.ProductTypeId,
            NumberOfPeople = people,
            StartUtc = start,
            EndUtc = end,
            ExpiresUtc = DateTime.UtcNow + Store.HoldLifetime,
            Held = held,
            IsRecurrence = recurrence
        };

        /// <summary>The dates after the first one that the recurrence asks for (at most a year, 100 in all).</summary>
        private static IEnumerable<DateTime> Occurrences(SlotsBody body, DateTime first)
        {
            var type = body.RecurrenceType ?? string.Empty;
            var byDate = (body.RangeType ?? string.Empty).Contains("date", StringComparison.OrdinalIgnoreCase) || (body.RangeType ?? string.Empty).Contains("by", StringComparison.OrdinalIgnoreCase);
            var last = byDate ? body.RangeDateEnd.Date : first.AddYears(1);
            var max = byDate ? 100 : Math.Clamp(body.RangeMaxOccurrences, 1, 100);
            var days = new[] { body.WeekdaySunday, body.WeekdayMonday, body.WeekdayTuesday, body.WeekdayWednesday, body.WeekdayThursday, body.WeekdayFriday, body.WeekdaySaturday };
            var count = 1;
            for (var day = first.AddDays(1); day <= last && count < max && day <= first.AddYears(1); day = day.AddDays(1))
            {
                bool take;
                if (type.Equals("Weekly", StringComparison.OrdinalIgnoreCase))
                {
                    var weeks = (day.AddDays(-(int)day.DayOfWeek) - first.AddDays(-(int)first.DayOfWeek)).Days / 7;
                    take = weeks % Math.Max(body.WeeklyFrequency, 1) == 0 && (days.Any(d => d) ? days[(int)day.DayOfWeek] : day.DayOfWeek == first.DayOfWeek);
                }
                else if (type.Equals("Monthly", StringComparison.OrdinalIgnoreCase))
                {
                    var months = (day.Year - first.Year) * 12 + day.Month - first.Month;
                    take = months % Math.Max(body.MonthlyFrequency, 1) == 0 && day.Day == (body.MonthlyDayOfMonth > 0 ? body.MonthlyDayOfMonth : first.Day);
                }
                else if ((body.DailyType ?? string.Empty).Contains("Week", StringComparison.OrdinalIgnoreCase))
                {
                    take = day.DayOfWeek is not (DayOfWeek.Saturday or DayOfWeek.Sunday);
                }
                else
                {
                    take = (day - first).Days % Math.Max(body.DailyFrequency, 1) == 0;
                }

                if (take)
                {
                    count++;
                    yield return day;
                }
            }
        }

        /// <summary>The requested services as ordered ones (quantity 0 dropped); null when one is unknown.</summary>
        private static List<BookedService> Services(Store store, List<ServiceRequestBody> requested)
        {
            var next = store.BookingExtras.Values.SelectMany(e => e.Services).Select(s => s.ServiceSaleId).DefaultIfEmpty(7000).Max();
            var list = new List<BookedService>();
            foreach (var s in requested ?? new List<ServiceRequestBody>())
            {
                if (store.CentreServices.All(x => x.Id != s.ServiceId))
                {
                    return null;
                }

                if (s.Quantity > 0)
                {
                    list.Add(new BookedService
                    {
                        ServiceId = s.ServiceId, Quantity = s.Quantity, DeliveryTimes = s.DeliveryTimes ?? new List<string>(), StartTime = s.StartTime, EndTime = s.EndTime,
                        ServiceSaleId = s.ServiceSaleId ?? ++next
                    });
                }
            }

            return list;
        }

        /// <summary>PaymentMethodTypeDto sent camelCase ("paymentCard", "onAccount") or as its number.</summary>
        private static string PaymentMethodOf(JsonElement e)
        {
            var text = e.ValueKind == JsonValueKind.Number ? e.GetInt32().ToString(CultureInfo.InvariantCulture) : e.ValueKind == JsonValueKind.String ? e.GetString() : null;
            return text switch
            {
                null => "Unknown",
                "2000" => "PaymentCard",
                "200" => "OnAccount",
                _ when text.Equals("paymentCard", StringComparison.OrdinalIgnoreCase) => "PaymentCard",
                _ when text.Equals("onAccount", StringComparison.OrdinalIgnoreCase) => "OnAccount",
                _ => text
            };
        }
    }

    // Request bodies, bound case-insensitively from the app's camelCase JSON; enum fields the app sends as text or number are JsonElement.
    public sealed record LocationBody(string Name, double? Latitude, double? Longitude);

    public sealed record AvailabilityBody(int InventoryTypeId, JsonElement ProductTypeId, int? RoomConfigurationId, int? NumberOfPeople, DateTime From, DateTime To,
        LocationBody Location, int? BookingId, List<int> FeatureIds);

    public sealed record EnquiryBody(string FirstName, string LastName, string Phone, string PhoneDialingCode, string Email, int? ProductOfInterest, int? NumberOfPeople,
        string MessageText, string ContactRequestType, DateTime PreferredApptDateTime, bool AgreesToReceiveOffersAndCommunications, string BookingDuration, string CompanyName);

    public sealed record LocationEnquiryBody(string CentreName, EnquiryBody Enquiry);

    public sealed record ServicesEnquiryBody(string FirstName, string LastName, string CompanyName, string CompanyAccount, string Email, string PhoneNumber, List<string> ServiceIds);

    public sealed record MakeReservationBody(int CentreNumber, int? InventoryId, int WorkspaceTypeId, int? RoomConfigurationId, int NumberOfPeople, DateTime From, DateTime To,
        string SpacePriceRefToken, bool IsCommunityMeetingRoom, int? BookingId);

    public sealed record SlotsBody(string RecurrenceType, string DailyType, int DailyFrequency, string RangeType, int RangeMaxOccurrences, DateTime RangeDateStart, DateTime RangeDateEnd,
        int WeeklyFrequency, bool WeekdayMonday, bool WeekdayTuesday, bool WeekdayWednesday, bool WeekdayThursday, bool WeekdayFriday, bool WeekdaySaturday, bool WeekdaySunday,
        int MonthlyDayOfMonth, int MonthlyFrequency);

    public sealed record SlotCheckBody(int InventoryId, int? InventoryConfigurationTypeId, int? ProductTypeId, string SlotId, int NumberOfPeople, DateTime StartTime, DateTime EndTime);

    public sealed record ServiceRequestBody(int ServiceId, string Name, List<string> DeliveryTimes, string StartTime, string EndTime, int Quantity, int? ServiceSaleId, int? CategoryId);

    public sealed record SlotReservationBody(string TemporaryReservationSlotId, List<ServiceRequestBody> RequestedServices);

    public sealed record ConfirmBody(List<SlotReservationBody> Reservations, string BillingContactId, string HostContactId, string PaymentMethodId, JsonElement PaymentMethodTypeId,
        string Notes, string PurchaseOrderReference, bool? IsCommunityMeetingRoom, string CentreNotes);

    public sealed record InviteBody(string Subject, string AdditionalComments, List<Attendee> Attendees);

    public sealed record CancelBody(string BookingId, int? MajorReasonId, int? MinorReasonId, DateTime? CancellationDate);

    public sealed record ServicesBody(List<ServiceRequestBody> RequestedServices, string Notes);

    public sealed record AmendBody(int ProductVariantId, string AgreementType, int ProductUsageDays, int CentreNumber);

    public sealed record PaymentCardBody(string PaymentProviderReference, int CentreNumber, string ThreeDStatusNotificationUrl);

    public sealed record PurchaseBody(string AccountId, string ContactId, DateTime StartDate, int CentreNumber, string AgreementType, int ProductUsageDays,
        PaymentCardBody PaymentCard, string PreAuthorizationId, bool RecoverVat);
}
