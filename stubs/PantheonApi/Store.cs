// Stand-in for the app's REST backend: the in-memory store, seeded from seed.json; every answer is built from it.
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PantheonApi
{
    public sealed partial class Store
    {
        public List<User> Users { get; set; } = new();
        public List<Contact> Contacts { get; set; } = new();
        public Dictionary<string, List<string>> PermissionSets { get; set; } = new();
        public List<Account> Accounts { get; set; } = new();
        public List<Centre> Centres { get; set; } = new();
        public List<Membership> Memberships { get; set; } = new();
        public List<Invoice> Invoices { get; set; } = new();
        public List<Booking> Bookings { get; set; } = new();
        public List<KeyContactRole> KeyContactRoles { get; set; } = new();
        public List<Language> Languages { get; set; } = new();
        public Dictionary<string, Dictionary<string, string>> Translations { get; set; } = new(StringComparer.OrdinalIgnoreCase);
        public UiConfiguration UiConfiguration { get; set; } = new();
        public MobileVersioning MobileVersioning { get; set; } = new();
        public string CaptchaProvider { get; set; }
        public MapProvider MapProvider { get; set; } = new();
        public int TokenLifetimeSeconds { get; set; } = 3600;
        public int CacheMaxAgeSeconds { get; set; } = 3600;

        // Sign-in state: pending login requests, issued codes, sessions and their tokens.
        public Dictionary<string, LoginRequest> LoginRequests { get; } = new();
        public Dictionary<string, AuthCode> Codes { get; } = new();
        public Dictionary<string, Token> Tokens { get; } = new();
        public Dictionary<string, Session> Sessions { get; } = new();
        public Dictionary<string, string> PendingLogouts { get; } = new();
        public int SignInPagesQueued { get; set; }

        public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

        public static Store Load(string path)
        {
            var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), Json);
            store.Translations = new Dictionary<string, Dictionary<string, string>>(store.Translations, StringComparer.OrdinalIgnoreCase);

            // Seeded invoices are dated as of the load day (the app lists the last six months): the latest moves to last month, the rest keep their spacing.
            if (store.Invoices.Count > 0)
            {
                var latest = store.Invoices.Max(i => i.IssueDate);
                var months = (DateTime.UtcNow.Year - latest.Year) * 12 + DateTime.UtcNow.Month - latest.Month - 1;
                store.Invoices.ForEach(i => (i.IssueDate, i.DueDate) = (i.IssueDate.AddMonths(months), i.DueDate.AddMonths(months)));
            }

            // Seeded calls are dated as of the load day too (the report lists today's calls first): the latest moves to today, the rest keep their spacing.
            if (store.CallLogs.Count > 0)
            {
                var days = (DateTime.UtcNow.Date - store.CallLogs.Max(l => DateTime.Parse((string)l["startDate"], null, DateTimeStyles.AdjustToUniversal)).Date).Days;
                store.CallLogs.ForEach(l => l["startDate"] = DateTime.Parse((string)l["startDate"], null, DateTimeStyles.AdjustToUniversal).AddDays(days).ToString("yyyy-MM-ddTHH:mm:ssZ"));
            }

            return store;
        }

        public static string NewId(int bytes = 24) => Base64Url(RandomNumberGenerator.GetBytes(bytes));

        public static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        public static string S256(string verifier) => Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));

        public User User(string id) => Users.FirstOrDefault(u => u.Id == id);
        public Contact Contact(string id) => Contacts.FirstOrDefault(c => c.Id == id);
        public Account Account(string id) => Accounts.FirstOrDefault(a => a.Id == id);
        public Centre Centre(int number) => Centres.FirstOrDefault(c => c.CentreNumber == number);

        /// <summary>Starts a session for the user and issues its first token.</summary>
        public Token StartSession(User user)
        {
            var session = new Session { Id = NewId(), UserId = user.Id, ContactId = user.ContactId, AccountId = Contact(user.ContactId)?.AccountId };
            Sessions[session.Id] = session;
            return IssueToken(session);
        }

        public Token IssueToken(Session session)
        {
            var token = new Token { Value = NewId(32), SessionId = session.Id, ExpiresUtc = DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds) };
            Tokens[token.Value] = token;
            return token;
        }

        /// <summary>The live session of a token; expired tokens count only when allowExpired (refresh, logout).</summary>
        public Session FindSession(string tokenValue, bool allowExpired = false)
        {
            if (string.IsNullOrEmpty(tokenValue) || !Tokens.TryGetValue(tokenValue, out var token))
            {
                return null;
            }

            if (!allowExpired && token.ExpiresUtc <= DateTime.UtcNow)
            {
                return null;
            }

            return Sessions.TryGetValue(token.SessionId, out var session) && !session.Ended ? session : null;
        }

        public void EndSession(Session session)
        {
            session.Ended = true;
            foreach (var value in Tokens.Values.Where(t => t.SessionId == session.Id).Select(t => t.Value).ToList())
            {
                Tokens.Remove(value);
            }
        }
    }

    public sealed class User
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CountryIsoCode { get; set; }
        public string Locale { get; set; }
        public string ContactId { get; set; }
        public Dictionary<string, bool> ContextOptions { get; set; } = new();
        public List<int> FavouriteCentres { get; set; } = new();
        public List<Preference> Preferences { get; set; } = new();
        public bool AccessCardAvailable { get; set; }
    }

    public sealed class Preference
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }

    public sealed class Contact
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int HomeCentre { get; set; }
        public bool IsAdmin { get; set; }
        public List<int> KeyContactRoles { get; set; } = new();
        public bool HasNetworkDevices { get; set; }
    }

    public sealed class Account
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime CreateDate { get; set; }
        public bool IsBlocked { get; set; }
        public bool IsSuspended { get; set; }
        public string TimeStamp { get; set; }
        public int CustomerTypeId { get; set; }
        public Address BillingAddress { get; set; }
        public Phone PrimaryPhoneNumber { get; set; }
        public Phone SecondaryPhoneNumber { get; set; }
        public TaxVat TaxVat { get; set; }
        public JsonNode FiscalStatus { get; set; }
        public FinancialAccount PrimaryFinancialAccount { get; set; }
        public List<int> Centres { get; set; } = new();
        public List<string> AvailablePaymentMethods { get; set; } = new();
        public List<int> MailForwardingCentres { get; set; } = new();
        public List<VirtualOffice> VirtualOffices { get; set; } = new();
        public List<Preference> Preferences { get; set; } = new();
    }

    public sealed class Address
    {
        public string CountryIsoCode { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string CountyStateProvince { get; set; }
        public string CountyStateProvinceId { get; set; }
        public string Postcode { get; set; }
    }

    public sealed class Phone
    {
        public string Type { get; set; }
        public string CountryIsoCode { get; set; }
        public string TelephoneNumber { get; set; }
    }

    public sealed class TaxVat
    {
        public string Number { get; set; }
        public bool IsOptedOut { get; set; }
    }

    public sealed class FinancialAccount
    {
        public string Id { get; set; }
        public int CentreNumber { get; set; }
        public int ClassificationId { get; set; }
        public string CustomerType { get; set; }
        public DateTime AccountOpenedDate { get; set; }
    }

    public sealed class VirtualOffice
    {
        public int CentreNumber { get; set; }
        public int FreeVisitsPerMonth { get; set; }
        public string EndSaleType { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }

    public sealed class Centre
    {
        public int CentreNumber { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string PrimaryImage { get; set; }
        public string Opens { get; set; }
        public string Closes { get; set; }
        public string Email { get; set; }
        public Address Address { get; set; }
        public Phone Phone { get; set; }
        public string TimeZoneId { get; set; }
        public TimeSpan UtcOffset { get; set; }
        public string Brand { get; set; }
        public string BrandLogoUrl { get; set; }
        public string Language { get; set; }
        public bool IsOpsCentre { get; set; }
        public bool WebBookable { get; set; }
        public DateTime DateOpened { get; set; }
        public DateTime? DateClosed { get; set; }
        public decimal TaxRate { get; set; }
        public Currency Currency { get; set; }
        public List<Feature> Features { get; set; } = new();
        public List<Room> Rooms { get; set; } = new();
    }

    public sealed class Currency
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public bool IsCurrencySymbolFirst { get; set; }
    }

    public sealed class Feature
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public sealed class Room
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ProductTypeId { get; set; }
        public string RoomType { get; set; }
        public int Capacity { get; set; }
        public int? RoomConfigurationId { get; set; }
        public int? MeetingRoomTypeId { get; set; }
        public string ConfigurationDescription { get; set; }
        public decimal HourlyPrice { get; set; }
        public decimal DailyPrice { get; set; }
        public bool IsCommunityMeetingRoom { get; set; }
    }

    public sealed class Membership
    {
        public string Id { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public string Name { get; set; }
        public int ClassificationId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal MonthlyPrice { get; set; }
        public bool IncludesCommunityMeetingRoom { get; set; }
    }

    public sealed class Invoice
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string Number { get; set; }
        public int CentreNumber { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime DueDate { get; set; }
        public decimal AmountExTax { get; set; }
        public decimal Tax { get; set; }
        public decimal AmountPaid { get; set; }
    }

    public sealed class Booking
    {
        public string Id { get; set; }
        public long ReferenceNumber { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public int RoomId { get; set; }
        public DateTime StartUtc { get; set; }
        public DateTime EndUtc { get; set; }
        public int NumberOfOccupants { get; set; }
        public string ClientNotes { get; set; }
        public bool IsCancelled { get; set; }
    }

    public sealed class KeyContactRole
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public sealed class Language
    {
        public string Id { get; set; }
        public string CultureName { get; set; }
        public string EnglishName { get; set; }
        public string NativeName { get; set; }
        public string DisplayName { get; set; }
        public int Lcid { get; set; }
        public bool IsRtl { get; set; }
    }

    /// <summary>The shared UI configuration, with the names of the app's UiConfigurationDto.</summary>
    public sealed class UiConfiguration
    {
        public bool HasPartnerOffers { get; set; }
        public int ManualAccountUpdateDays { get; set; }
        public string IPhoneAppLink { get; set; }
        public string AndroidAppLink { get; set; }
        public PasswordPolicy PasswordPolicy { get; set; }
        public string HCaptchaSiteKey { get; set; }
        public string GoogleReCaptchaSiteKey { get; set; }
        public string AccessCardNumberRegex { get; set; }
        public string EmailRegex { get; set; }
        public string MacAddressRegex { get; set; }
        public string MacAddressNotRandomizedRegex { get; set; }
        public string PhoneRegex { get; set; }
        public int ResendEmailTimeout { get; set; }
        public bool MaintenanceMode { get; set; }
        public int FavouriteLocationsMaxNumber { get; set; }
        public int SurveyBannerDisappearance { get; set; }
        public bool SurveyBannerIsEnabled { get; set; }
        public bool CanManageServices { get; set; }
        public List<int> ManageServicesCustomerTypeIds { get; set; } = new();
        public string EventSpaceLink { get; set; }
        public bool CanPurchaseMembership { get; set; }
        public bool IsPersonalPaymentCardsEnabled { get; set; }
        public bool UseExternalRegistration { get; set; }
        public int? SilentRefreshIntervalInSeconds { get; set; }
    }

    public sealed class PasswordPolicy
    {
        public int? MinimumLength { get; set; }
        public int? MaximumLength { get; set; }
        public string Regex { get; set; }
        public string MinimumMobileVersion { get; set; }
    }

    public sealed class MobileVersioning
    {
        public string MinimumSupportedVersion { get; set; }
    }

    public sealed class MapProvider
    {
        public string Provider { get; set; }
        public string CountryName { get; set; }
    }

    public sealed class LoginRequest
    {
        public string Id { get; set; }
        public string RedirectUrl { get; set; }
        public string State { get; set; }
        public string CodeChallenge { get; set; }
        public string CodeChallengeMethod { get; set; }
        public string LoginHint { get; set; }
        public string Language { get; set; }
        public bool Registration { get; set; }
        public bool ShowSignInPage { get; set; }
    }

    public sealed class AuthCode
    {
        public string Code { get; set; }
        public string UserId { get; set; }
        public string CodeChallenge { get; set; }
        public string CodeChallengeMethod { get; set; }
        public string Language { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }

    public sealed class Session
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public string Locale { get; set; }
        public bool Ended { get; set; }
    }

    public sealed class Token
    {
        public string Value { get; set; }
        public string SessionId { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }
}
