// Stand-in for the app's REST backend: the store's part for onboarding, search, booking and purchases (seeded from seed.json like the rest).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PantheonApi
{
    public sealed partial class Store
    {
        // Seeded: a geocoding stand-in, centre photos, booking services, time-slot discounts, product plans and texts,
        // the order-services catalogue, business savings, pending invitations, the IP country and the booking terms link.
        public List<Place> Places { get; set; } = new();
        public Dictionary<string, List<string>> CentreImages { get; set; } = new();
        public List<CentreService> CentreServices { get; set; } = new();
        public List<TimeSlotDiscounts> TimeSlotDiscounts { get; set; } = new();
        public List<ProductPlan> ProductPlans { get; set; } = new();
        public Dictionary<string, ProductContent> ProductTexts { get; set; } = new(StringComparer.OrdinalIgnoreCase);
        public List<OrderServiceGroup> OrderServices { get; set; } = new();
        public BusinessSavings BusinessSavings { get; set; } = new();
        public List<AccountInvitation> Invitations { get; set; } = new();
        public CountryFromIp CountryFromIp { get; set; } = new();
        public PolicyLink BookingTermsLink { get; set; } = new();

        // Written by the routes.
        public List<OutboxMail> Outbox { get; } = new();
        public Dictionary<string, EmailCode> EmailCodes { get; } = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> OnboardingTokens { get; } = new();
        public Dictionary<string, OneTimeLogin> OneTimeLogins { get; } = new();
        public Dictionary<string, string> Passwords { get; } = new();
        public List<CentreEnquiry> Enquiries { get; } = new();
        public Dictionary<string, TempReservation> TemporaryReservations { get; } = new();
        public Dictionary<string, CancellationRequest> CancellationRequests { get; } = new();
        public Dictionary<string, BookingExtra> BookingExtras { get; } = new();
        public Dictionary<string, AmendEnquiry> AmendEnquiries { get; } = new();
        public List<CardPayment> Payments { get; } = new();

        /// <summary>Card payments still to be approved by a test's own call (POST /test/payments/approve-next); the rest stay unpaid.</summary>
        public int PaymentApprovalsQueued { get; set; }

        public static readonly TimeSpan HoldLifetime = TimeSpan.FromMinutes(15);
        public static readonly TimeSpan CodeLifetimeLong = TimeSpan.FromHours(1);

        public User UserByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));

        public Booking Booking(string id) => Bookings.FirstOrDefault(b => b.Id == id);

        public BookingExtra ExtraOf(string bookingId) =>
            BookingExtras.TryGetValue(bookingId, out var extra) ? extra : BookingExtras[bookingId] = new BookingExtra();

        public void Mail(string to, string subject, string body, string code = null, string link = null, List<string> attachments = null) =>
            Outbox.Add(new OutboxMail { To = to, Subject = subject, Body = body, Code = code, Link = link, Attachments = attachments ?? new List<string>(), SentUtc = DateTime.UtcNow });

        /// <summary>Issues a six-digit code for a purpose (Registration, PasswordReset, ChangeEmail) and e-mails it.</summary>
        public string IssueEmailCode(string purpose, string email)
        {
            var code = Random.Shared.Next(0, 1000000).ToString("D6", CultureInfo.InvariantCulture);
            EmailCodes[purpose + ":" + email] = new EmailCode { Code = code, ExpiresUtc = DateTime.UtcNow + CodeLifetimeLong };
            Mail(email, purpose + " verification code", "Your verification code is " + code + ".", code);
            return code;
        }

        public bool CheckEmailCode(string purpose, string email, string code) =>
            email != null && EmailCodes.TryGetValue(purpose + ":" + email, out var sent) && sent.Code == code && sent.ExpiresUtc > DateTime.UtcNow;

        /// <summary>Checks the code and uses it up.</summary>
        public bool TakeEmailCode(string purpose, string email, string code) =>
            CheckEmailCode(purpose, email, code) && EmailCodes.Remove(purpose + ":" + email);

        /// <summary>A sign-in link for auto-login (POST /login/one-time-token), e-mailed to the user.</summary>
        public string IssueOneTimeLogin(string email)
        {
            var value = NewId();
            OneTimeLogins[value] = new OneTimeLogin { Email = email, ExpiresUtc = DateTime.UtcNow + CodeLifetimeLong };
            // The link carries OneTimeTokenRequest as Base64Url JSON, the form the app's auto-login reads.
            var info = System.Text.Json.JsonSerializer.Serialize(new { email, oneTimeToken = value, expirationDate = OneTimeLogins[value].ExpiresUtc });
            Mail(email, "Sign in", "Use this link to sign in.",
                link: "pantheon://autologin?UserId=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(info)).TrimEnd('=').Replace('+', '-').Replace('/', '_'));
            return value;
        }

        public bool PasswordFits(string password)
        {
            var policy = UiConfiguration.PasswordPolicy;
            return !string.IsNullOrEmpty(password)
                   && (policy?.MinimumLength == null || password.Length >= policy.MinimumLength)
                   && (policy?.MaximumLength == null || password.Length <= policy.MaximumLength)
                   && (string.IsNullOrEmpty(policy?.Regex) || System.Text.RegularExpressions.Regex.IsMatch(password, policy.Regex));
        }

        /// <summary>The contacts a user may act as: the linked one and any with the user's e-mail address.</summary>
        public IEnumerable<Contact> ContactsOf(User user) =>
            Contacts.Where(c => c.Id == user.ContactId || string.Equals(c.Email, user.Email, StringComparison.OrdinalIgnoreCase));

        /// <summary>Points the user and the session at another contact (and so at its account).</summary>
        public void UseContact(User user, Session session, Contact contact)
        {
            user.ContactId = contact.Id;
            if (session != null)
            {
                session.ContactId = contact.Id;
                session.AccountId = contact.AccountId;
            }
        }

        /// <summary>The next id in a numbered series ("con-1003" after "con-1002").</summary>
        public static string NextNumberedId(string prefix, IEnumerable<string> ids, int first) =>
            prefix + (ids.Select(i => i != null && i.StartsWith(prefix, StringComparison.Ordinal) && int.TryParse(i.Substring(prefix.Length), out var n) ? n : 0)
                .DefaultIfEmpty(0).Max() is var max && max >= first ? max + 1 : first).ToString(CultureInfo.InvariantCulture);

        public string NextBookingId() =>
            (Bookings.Select(b => long.TryParse(b.Id, out var n) ? n : 0).DefaultIfEmpty(9000).Max() + 1).ToString(CultureInfo.InvariantCulture);

        public long NextReferenceNumber() => Bookings.Select(b => b.ReferenceNumber).DefaultIfEmpty(90010000).Max() + 1;

        public static DateTime LocalOf(Centre c, DateTime utc) => DateTime.SpecifyKind(utc + c.UtcOffset, DateTimeKind.Unspecified);

        /// <summary>A time the app sent: UTC when marked so, otherwise the centre's local time.</summary>
        public static DateTime UtcOf(Centre c, DateTime time) => time.Kind switch
        {
            DateTimeKind.Utc => time,
            DateTimeKind.Local => time.ToUniversalTime(),
            _ => DateTime.SpecifyKind(time - c.UtcOffset, DateTimeKind.Utc)
        };

        public static bool WithinOpeningHours(Centre c, DateTime startUtc, DateTime endUtc)
        {
            var start = LocalOf(c, startUtc);
            var end = LocalOf(c, endUtc);
            return end > start && start.Date == end.AddTicks(-1).Date
                   && TimeSpan.TryParse(c.Opens, CultureInfo.InvariantCulture, out var opens) && start.TimeOfDay >= opens
                   && TimeSpan.TryParse(c.Closes, CultureInfo.InvariantCulture, out var closes) && (end - start.Date) <= closes;
        }

        /// <summary>Free: within opening hours, no live booking and no unexpired hold of another reservation slot overlaps.</summary>
        public bool RoomFree(Centre c, Room room, DateTime startUtc, DateTime endUtc, string ignoreBookingId = null, string ignoreSlotId = null)
        {
            if (!WithinOpeningHours(c, startUtc, endUtc))
            {
                return false;
            }

            var now = DateTime.UtcNow;
            var booked = Bookings.Any(b => !b.IsCancelled && b.CentreNumber == c.CentreNumber && b.RoomId == room.Id && b.Id != ignoreBookingId
                                           && b.StartUtc < endUtc && startUtc < b.EndUtc);
            var held = TemporaryReservations.Values.Where(r => !r.IsConfirmed && r.CentreNumber == c.CentreNumber)
                .SelectMany(r => r.Slots)
                .Any(s => s.Held && s.ExpiresUtc > now && s.RoomId == room.Id && s.Id != ignoreSlotId && s.StartUtc < endUtc && startUtc < s.EndUtc);
            return !booked && !held;
        }

        /// <summary>Rooms of a product type (0 = any) that seat the party and have the asked configuration; the app asks for
        /// training rooms (2000) as meeting rooms (3000) in a training configuration, and the centre's community meeting rooms as 14002.</summary>
        public static IEnumerable<Room> RoomsFitting(Centre c, int productTypeId, int? numberOfPeople, int? roomConfigurationId, bool? communityMeetingRoom = false) =>
            productTypeId == 14002 ? RoomsFitting(c, 0, numberOfPeople, roomConfigurationId, true) : c.Rooms.Where(r => (productTypeId <= 0 || r.ProductTypeId == productTypeId || productTypeId == 3000 && r.ProductTypeId == 2000 && roomConfigurationId > 0)
                               && (numberOfPeople == null || r.Capacity >= numberOfPeople)
                               && (roomConfigurationId == null || roomConfigurationId <= 0 || r.RoomConfigurationId == roomConfigurationId)
                               && (communityMeetingRoom == null || r.IsCommunityMeetingRoom == communityMeetingRoom));

        /// <summary>Room price ex tax: the hourly price over the hours (community meeting rooms are free), as the booking shape prices it.</summary>
        public static decimal RoomAmount(Room room, DateTime startUtc, DateTime endUtc) =>
            room.IsCommunityMeetingRoom ? 0m : Math.Round(room.HourlyPrice * (decimal)(endUtc - startUtc).TotalHours, 2);

        public static double DistanceKm(double lat1, double lng1, double lat2, double lng2)
        {
            double Rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lng2 - lng1) / 2), 2);
            return Math.Round(6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)), 2);
        }

        /// <summary>Geocoding stand-in: a seeded place whose name the text contains, else the first centre whose name, city or postcode matches.</summary>
        public Place Geocode(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var place = Places.FirstOrDefault(p => text.Contains(p.Name, StringComparison.OrdinalIgnoreCase) || p.Name.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase));
            if (place != null)
            {
                return place;
            }

            var centre = Centres.FirstOrDefault(c => Matches(c, text));
            return centre == null ? null : new Place { Name = centre.Name, FormattedAddress = centre.Address?.AddressLine1 + ", " + centre.Address?.City, Latitude = centre.Latitude, Longitude = centre.Longitude };
        }

        public static bool Matches(Centre c, string text) =>
            string.IsNullOrWhiteSpace(text)
            || new[] { c.Name, c.Address?.City, c.Address?.Postcode, c.Address?.AddressLine1 }.Any(v => v != null && v.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Takes a card payment: approved only when a test queued an approval, otherwise it stays pending (not taken).</summary>
        public CardPayment TakeCardPayment(string purpose, string accountId, decimal amount, Currency currency, string cardReference)
        {
            var payment = new CardPayment
            {
                Id = "pay-" + (Payments.Count + 1).ToString(CultureInfo.InvariantCulture),
                Purpose = purpose,
                AccountId = accountId,
                Amount = amount,
                CurrencyId = currency?.Id,
                CardReference = cardReference,
                Status = PaymentApprovalsQueued > 0 ? "Approved" : "Pending",
                CreatedUtc = DateTime.UtcNow
            };
            if (PaymentApprovalsQueued > 0)
            {
                PaymentApprovalsQueued--;
            }

            Payments.Add(payment);
            return payment;
        }

        /// <summary>Business continuity's plans are offered as virtual office products (the offer answers them so), and are configured and bought as such.</summary>
        public ProductPlan Plan(string productType, int variantId) =>
            ProductPlans.FirstOrDefault(p => p.ProductVariantId == variantId && string.Equals(p.ProductType, productType, StringComparison.OrdinalIgnoreCase))
            ?? (string.Equals(productType, "VirtualOffice", StringComparison.OrdinalIgnoreCase) ? Plan("BusinessContinuity", variantId) : null);

        public IEnumerable<ProductPlan> PlansAt(string productType, int centreNumber) =>
            ProductPlans.Where(p => string.Equals(p.ProductType, productType, StringComparison.OrdinalIgnoreCase) && p.Centres.Contains(centreNumber));

        public IEnumerable<Membership> ActiveMembershipsOf(string contactId) =>
            Memberships.Where(m => m.ContactId == contactId && m.StartDate <= DateTime.UtcNow && (m.EndDate == null || m.EndDate > DateTime.UtcNow));
    }

    public sealed class Place
    {
        public string Name { get; set; }
        public string FormattedAddress { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>A service a meeting can order (catering and similar), priced per unit in the centre's currency.</summary>
    public sealed class CentreService
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int DeliveryTypeId { get; set; }
        public string DeliveryTypeName { get; set; }
        public decimal UnitPrice { get; set; }
        public bool PerPerson { get; set; }
    }

    public sealed class TimeSlotDiscounts
    {
        public int LocationNumber { get; set; }
        public int ProductTypeId { get; set; }
        public List<string> WeekDays { get; set; } = new();
        public List<TimeSlotDiscount> Discounts { get; set; } = new();
    }

    public sealed class TimeSlotDiscount
    {
        public string From { get; set; }
        public string To { get; set; }
        public double Percentage { get; set; }
        public string Type { get; set; }
    }

    /// <summary>A virtual office or membership plan: monthly price in the centre's currency, usage-day options, agreement lengths.</summary>
    public sealed class ProductPlan
    {
        public int ProductVariantId { get; set; }
        public string ProductType { get; set; }
        public string Name { get; set; }
        public string Subtitle { get; set; }
        public string Description { get; set; }
        public string IconName { get; set; }
        public string ImageUrl { get; set; }
        public List<string> Features { get; set; } = new();
        public decimal MonthlyPrice { get; set; }
        public decimal DayPrice { get; set; }
        public decimal ActivationFee { get; set; }
        public List<int> UsageDays { get; set; } = new() { 0 };
        public List<string> AgreementTypes { get; set; } = new();
        public List<int> Centres { get; set; } = new();
        public int ClassificationId { get; set; }
        public int FreeVisitsPerMonth { get; set; }
        public bool IncludesCommunityMeetingRoom { get; set; }
    }

    public sealed class ProductContent
    {
        public List<TextSection> Faq { get; set; } = new();
        public List<TextSection> Terms { get; set; } = new();
    }

    public sealed class TextSection
    {
        public string Title { get; set; }
        public List<string> Paragraphs { get; set; } = new();
    }

    public sealed class OrderServiceGroup
    {
        public string GroupTitle { get; set; }
        public string IconName { get; set; }
        public string IconCode { get; set; }
        public List<OrderService> Services { get; set; } = new();
    }

    public sealed class OrderService
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public sealed class BusinessSavings
    {
        public VendorDiscounts Discounts { get; set; }
        public VendorDiscounts TechSavingsProgram { get; set; }
    }

    public sealed class VendorDiscounts
    {
        public string Url { get; set; }
        public string PartnerLogo { get; set; }
        public List<Vendor> Vendors { get; set; } = new();
    }

    public sealed class Vendor
    {
        public string Name { get; set; }
        public string Logo { get; set; }
        public bool Hero { get; set; }
        public string Url { get; set; }
        public double? Discount { get; set; }
    }

    /// <summary>An invitation to join an account; Status is Requested, Linked or Deleted (InvitationStatusDto).</summary>
    public sealed class AccountInvitation
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string AccountId { get; set; }
        public string InviterContactId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool AdminAccess { get; set; }
        public DateTime CreateDate { get; set; }
        public string Status { get; set; } = "Requested";
    }

    public sealed class CountryFromIp
    {
        public string Id { get; set; }
        public string CountryIsoCodeThreeLetter { get; set; }
        public string CountryIsoNumber { get; set; }
        public string StateName { get; set; }
    }

    public sealed class PolicyLink
    {
        public string Href { get; set; }
        public string Rel { get; set; }
    }

    public sealed class OutboxMail
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Code { get; set; }
        public string Link { get; set; }
        public List<string> Attachments { get; set; } = new();
        public DateTime SentUtc { get; set; }
    }

    public sealed class EmailCode
    {
        public string Code { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }

    public sealed class OneTimeLogin
    {
        public string Email { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }

    /// <summary>A tour request, a centre or location enquiry, or an order-services enquiry.</summary>
    public sealed class CentreEnquiry
    {
        public string Id { get; set; }
        public string Kind { get; set; }
        public int? CentreNumber { get; set; }
        public string ContactId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Message { get; set; }
        public DateTime? PreferredUtc { get; set; }
        public List<string> ServiceIds { get; set; } = new();
        public DateTime CreatedUtc { get; set; }
    }

    /// <summary>A hold on rooms before booking; BookingId set when it amends an existing booking.</summary>
    public sealed class TempReservation
    {
        public string Id { get; set; }
        public int CentreNumber { get; set; }
        public string SessionId { get; set; }
        public string BookingId { get; set; }
        public bool IsCommunityMeetingRoom { get; set; }
        public List<ReservationSlot> Slots { get; } = new();
        public bool IsConfirmed { get; set; }
        public DateTime? ConfirmedUtc { get; set; }
        public List<string> BookingIds { get; } = new();
        public string PaymentId { get; set; }
        public int? PaymentCardId { get; set; }
    }

    public sealed class ReservationSlot
    {
        public string Id { get; set; }
        public int ReservationReference { get; set; }
        public int RoomId { get; set; }
        public int WorkspaceTypeId { get; set; }
        public int NumberOfPeople { get; set; }
        public DateTime StartUtc { get; set; }
        public DateTime EndUtc { get; set; }
        public DateTime ExpiresUtc { get; set; }
        public bool Held { get; set; }
        public bool IsRecurrence { get; set; }
    }

    public sealed class CancellationRequest
    {
        public string Id { get; set; }
        public string BookingId { get; set; }
        public int? MajorReasonId { get; set; }
        public int? MinorReasonId { get; set; }
        public DateTime CancellationDate { get; set; }
        public decimal FeeExTax { get; set; }
        public decimal ServicesExTax { get; set; }
        public bool Confirmed { get; set; }
    }

    /// <summary>What a booking holds beyond the Booking record: its meeting invite, ordered services and confirm details.</summary>
    public sealed class BookingExtra
    {
        public string InviteSubject { get; set; }
        public string InviteComments { get; set; }
        public List<Attendee> Attendees { get; } = new();
        public List<BookedService> Services { get; } = new();
        public string HostContactId { get; set; }
        public string BillingContactId { get; set; }
        public string PurchaseOrderReference { get; set; }
        public string PaymentMethodType { get; set; }
        public string PaymentMethodId { get; set; }
    }

    public sealed class Attendee
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int? LanguageId { get; set; }
    }

    public sealed class BookedService
    {
        public int ServiceId { get; set; }
        public int ServiceSaleId { get; set; }
        public int Quantity { get; set; }
        public List<string> DeliveryTimes { get; set; } = new();
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }

    public sealed class AmendEnquiry
    {
        public string Id { get; set; }
        public string MembershipId { get; set; }
        public string ProductType { get; set; }
        public DateTime AmendDate { get; set; }
        public bool Confirmed { get; set; }
    }

    /// <summary>A card payment: Pending (not taken) unless a test approved it; Approved, then Paid once the purchase uses it.</summary>
    public sealed class CardPayment
    {
        public string Id { get; set; }
        public string Purpose { get; set; }
        public string AccountId { get; set; }
        public decimal Amount { get; set; }
        public string CurrencyId { get; set; }
        public string CardReference { get; set; }
        public string Status { get; set; }
        public DateTime CreatedUtc { get; set; }
    }
}
