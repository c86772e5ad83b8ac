// Stand-in for the app's REST backend: the store's records for accounts and billing, team, quick access, network devices, profile, help and settings (seed.json keys of the same names).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace PantheonApi
{
    public sealed partial class Store
    {
        public List<PaymentCard> PaymentCards { get; set; } = new();
        public List<CentrePaymentDefault> CentrePaymentDefaults { get; set; } = new();
        public List<DirectDebitMandate> DirectDebitMandates { get; set; } = new();
        public List<DepositBalance> DepositBalances { get; set; } = new();
        public List<BankAccount> BankAccounts { get; set; } = new();
        public List<AccountDocument> AccountDocuments { get; set; } = new();
        public List<Agreement> Agreements { get; set; } = new();
        public List<ServiceSale> ServiceSales { get; set; } = new();
        public List<AccessRequest> AccessRequests { get; set; } = new();
        public List<CentreKeyContacts> CentreKeyContacts { get; set; } = new();
        public Dictionary<string, List<int>> AdminCentres { get; set; } = new();
        public List<NetworkDevice> NetworkDevices { get; set; } = new();
        public List<NetworkConfiguration> NetworkConfigurations { get; set; } = new();
        public List<NetworkUsage> NetworkUsage { get; set; } = new();
        public List<AccessCard> AccessCards { get; set; } = new();
        public Dictionary<string, string> PrinterPins { get; set; } = new();
        public List<CallDivertSetting> CallDivertSettings { get; set; } = new();
        public List<SecuritySettings> SecuritySettings { get; set; } = new();
        public Dictionary<string, ContactDetails> ContactDetails { get; set; } = new();
        public List<string> PriorityInternetAccounts { get; set; } = new();
        public List<TelephonyExtension> TelephonyExtensions { get; set; } = new();

        /// <summary>Seeded passwords by user id; a password set later (Store.Passwords) wins.</summary>
        public Dictionary<string, string> UserPasswords { get; set; } = new();

        // Reference data and settings kept in the shape the app reads (the GalroNex.Pantheon.Api.PantheonApi DTOs), plus the keys used to pick them.
        public List<JsonObject> Titles { get; set; } = new();
        public List<JsonObject> Countries { get; set; } = new();
        public List<JsonObject> States { get; set; } = new();
        public Dictionary<string, JsonObject> FiscalStatuses { get; set; } = new();
        public Dictionary<string, JsonObject> FiscalStatusTypesConfigurations { get; set; } = new();
        public Dictionary<string, JsonObject> RetainerConfigurations { get; set; } = new();
        public Dictionary<string, JsonObject> DirectDebitCountries { get; set; } = new();
        public List<JsonObject> Banks { get; set; } = new();
        public List<JsonObject> CardTypes { get; set; } = new();
        public Dictionary<string, int> MembershipEntitlements { get; set; } = new();
        public Dictionary<string, string> MembershipDiscounts { get; set; } = new();
        public decimal BusinessContinuityPrice { get; set; }
        public List<JsonObject> InvoicePreferences { get; set; } = new();
        public List<JsonObject> CcaConfigurations { get; set; } = new();
        public List<JsonObject> CallLogs { get; set; } = new();
        public List<JsonObject> MfaConfigurations { get; set; } = new();
        public List<JsonObject> PartnerOffers { get; set; } = new();
        public List<JsonObject> MembershipRegions { get; set; } = new();
        public List<JsonObject> MembershipBrands { get; set; } = new();
        public JsonObject ReferralConfiguration { get; set; } = new();
        public List<JsonObject> HelpQuestions { get; set; } = new();
        public List<JsonObject> FeedbackCategories { get; set; } = new();
        public Dictionary<string, JsonObject> Policies { get; set; } = new();
        public List<JsonObject> HouseRules { get; set; } = new();

        // Made while the server runs.
        public Dictionary<string, HccSession> HccSessions { get; } = new();
        public List<PaymentRequest> PaymentRequests { get; } = new();
        public List<TerminationEnquiry> TerminationEnquiries { get; } = new();
        public List<Submission> Submissions { get; } = new();
        public List<MobileKey> MobileKeys { get; } = new();
        public Dictionary<string, (string Password, DateTime ValidUntil)> Otps { get; } = new();
        public HashSet<string> UnlinkedContacts { get; } = new();
        public Dictionary<string, (string UserId, string Service)> SecurityLinks { get; } = new();

        private int _lastNumber = 50000;

        /// <summary>A new numeric id (the app parses card, payment, membership and invoice ids as numbers).</summary>
        public int NextNumber() => ++_lastNumber;

        /// <summary>The digits of an id ("inv-8001" → 8001); the app sends and expects numeric ids where the seed has prefixed ones.</summary>
        public static string Num(string id) => new string((id ?? string.Empty).Where(char.IsDigit).ToArray());

        public static bool SameId(string id, string wire) => id == wire || (!string.IsNullOrEmpty(wire) && Num(id) == wire);

        public User UserOf(Session session) => User(session.UserId);

        /// <summary>The contacts a signed-in user can act as: contacts with the user's e-mail, less the ones unlinked.</summary>
        public List<Contact> LinkedContacts(User user) => Contacts
            .Where(c => string.Equals(c.Email, user.Email, StringComparison.OrdinalIgnoreCase) && !UnlinkedContacts.Contains(c.Id))
            .ToList();

        public List<Invoice> AccountInvoices(string accountId) => Invoices.Where(i => i.AccountId == accountId).ToList();

        public static decimal Outstanding(Invoice i) => i.AmountExTax + i.Tax - i.AmountPaid;

        /// <summary>Applies a taken payment to invoices, oldest first, and returns what was left over.</summary>
        public decimal ApplyPayment(IEnumerable<Invoice> invoices, decimal amount)
        {
            foreach (var invoice in invoices.OrderBy(i => i.DueDate))
            {
                var part = Math.Min(Outstanding(invoice), amount);
                invoice.AmountPaid += part;
                amount -= part;
            }

            return amount;
        }

        public string PasswordOf(User user) => Passwords.TryGetValue(user.Id, out var password) ? password : UserPasswords.GetValueOrDefault(user.Id);

        public SecuritySettings SecurityOf(User user)
        {
            var settings = SecuritySettings.FirstOrDefault(s => s.UserId == user.Id);
            if (settings == null)
            {
                SecuritySettings.Add(settings = new SecuritySettings { UserId = user.Id });
            }

            return settings;
        }

        public bool IsAdminAt(Contact contact, int centreNumber) =>
            AdminCentres.TryGetValue(contact.Id, out var centres) ? centres.Contains(centreNumber) : contact.IsAdmin;
    }

    public sealed class PaymentCard
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public int CardTypeId { get; set; }
        public string CardTypeName { get; set; }
        public string Last4 { get; set; }
        public string Holder { get; set; }
        public string Email { get; set; }
        public DateTime Expiry { get; set; }
        public DateTime CreateDate { get; set; }
        public bool IsCompanyCard { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsSingleUse { get; set; }
        public int PaymentProviderId { get; set; }
        public Address BillingAddress { get; set; }
        public Phone BillingPhone { get; set; }
    }

    public sealed class CentrePaymentDefault
    {
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public string PaymentMethodType { get; set; }
        public string PaymentMethodId { get; set; }
    }

    /// <summary>A hosted card capture: the page at HccUrl takes the card, then AddPaymentCard turns the capture into a card.</summary>
    public sealed class HccSession
    {
        public string Id { get; set; }
        public int TransactionId { get; set; }
        public string MerchantReference { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public int? CentreNumber { get; set; }
        public bool IsSingleUse { get; set; }
        public string ReturnUrl { get; set; }
        public Address BillingAddress { get; set; }
        public Phone BillingPhone { get; set; }
        public bool Captured { get; set; }
        public string Holder { get; set; }
        public string Last4 { get; set; }
        public int CardTypeId { get; set; }
        public DateTime Expiry { get; set; }
        public string CardId { get; set; }
        public int? PaymentRequestId { get; set; }
    }

    /// <summary>A card payment of invoices or of a centre balance: Pending until taken (a test approves it), then Success or Failure.</summary>
    public sealed class PaymentRequest
    {
        public int Id { get; set; }
        public string AccountId { get; set; }
        public List<string> InvoiceIds { get; set; } = new();
        public int? CentreNumber { get; set; }
        public string CardId { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; } = "Pending";
        public string MerchantReference { get; set; }
    }

    public sealed class DirectDebitMandate
    {
        public int Id { get; set; }
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public string CountryIsoCode { get; set; }
        public string Type { get; set; }
        public string CustomerName { get; set; }
        public string BankName { get; set; }
        public string BankAccountName { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankSortCode { get; set; }
        public string Iban { get; set; }
        public string SwiftCode { get; set; }
        public string MandateReference { get; set; }
        public string SignerName { get; set; }
        public string SignerPosition { get; set; }
        public DateTime MandateDate { get; set; }
        public DateTime? PaymentStartDate { get; set; }
        public bool IsPaperless { get; set; }
        public bool IsPending { get; set; }
        public string UploadedFile { get; set; }
    }

    public sealed class DepositBalance
    {
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public decimal Amount { get; set; }
        public DateTime Date { get; set; }
        public bool HasRetainer { get; set; }
        public DateTime? ReturnRequested { get; set; }
        public bool ReturnIsPartial { get; set; }
        public string ReturnBankAccountId { get; set; }
    }

    public sealed class BankAccount
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string DisplayName { get; set; }
        public string BankName { get; set; }
        public int TypeId { get; set; }
    }

    public sealed class AccountDocument
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public string DocumentType { get; set; }
        public string DocumentName { get; set; }
        public string Description { get; set; }
        public DateTime DateCreated { get; set; }
    }

    /// <summary>A long-term product (office, coworking desk, virtual office, parking) held by the account at a centre.</summary>
    public sealed class Agreement
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public int CentreNumber { get; set; }
        public int ProductTypeId { get; set; }
        public string InventoryName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal MonthlyPrice { get; set; }
        public bool IsMonthToMonth { get; set; }
        public DateTime? NoticedOn { get; set; }
        public DateTime? TerminationDate { get; set; }
        public string TerminationReason { get; set; }
        public bool CustomerCanWaive { get; set; }
    }

    public sealed class ServiceSale
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public int CentreNumber { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string UnitName { get; set; }
        public double Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsRecurring { get; set; }
        public bool IsDeleted { get; set; }
        public string ActivationStatus { get; set; }
    }

    public sealed class AccessRequest
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime RequestDate { get; set; }
        public string Status { get; set; } = "Requested";
    }

    public sealed class CentreKeyContacts
    {
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public bool UseDefault { get; set; } = true;
        public List<KeyContactAssignment> KeyContacts { get; set; } = new();
    }

    public sealed class KeyContactAssignment
    {
        public string ContactId { get; set; }
        public int ContactRoleId { get; set; }
    }

    public sealed class NetworkDevice
    {
        public string Id { get; set; }
        public string ContactId { get; set; }
        public string DeviceName { get; set; }
        public string MacAddress { get; set; }
        public string DeviceType { get; set; } = "Laptop";
        public string NetworkType { get; set; } = "Wifi";
        public string Status { get; set; } = "Active";
        public DateTime? EffectiveEndDate { get; set; }
    }

    public sealed class NetworkConfiguration
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string NetworkName { get; set; }
        public string TimeStamp { get; set; }
    }

    /// <summary>Traffic of one device in one hour at a centre.</summary>
    public sealed class NetworkUsage
    {
        public string MacAddress { get; set; }
        public int CentreNumber { get; set; }
        public DateTime Hour { get; set; }
        public double IncomingMb { get; set; }
        public double OutgoingMb { get; set; }
        public bool Roaming { get; set; }
    }

    public sealed class AccessCard
    {
        public string ContactId { get; set; }
        public string Number { get; set; }
        public string OldNumber { get; set; }
        public string Status { get; set; }
    }

    public sealed class MobileKey
    {
        public int DeviceId { get; set; }
        public string ContactId { get; set; }
        public string PublicKey { get; set; }
        public string Os { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public DateTime IssuedUtc { get; set; }
    }

    public sealed class CallDivertSetting
    {
        public string ContactId { get; set; }
        public int CentreNumber { get; set; }
        public string Extension { get; set; }
        public string Pin { get; set; }
        public bool IsActive { get; set; }
        public bool IsVoicemailEnabled { get; set; }
        public string VoicemailNumber { get; set; }
        public string Selected { get; set; }
        public List<CallDivertNumber> Diverts { get; set; } = new();
    }

    public sealed class CallDivertNumber
    {
        public string Type { get; set; }
        public string CountryIsoCode { get; set; }
        public string TelephoneNumber { get; set; }
    }

    public sealed class SecuritySettings
    {
        public string UserId { get; set; }
        public string PhoneNumber { get; set; }
        public string RecoveryEmail { get; set; }
        public string VerificationMethod { get; set; } = "Email";
        public DateTime? FirstLoggedIn { get; set; }
        public DateTime? LastLoggedIn { get; set; }
        public string SocialProvider { get; set; }
    }

    /// <summary>What a contact record keeps beyond Store.cs's Contact: job title and phone.</summary>
    public sealed class ContactDetails
    {
        public string JobTitle { get; set; }
        public Address Address { get; set; }
        public Phone PrimaryPhoneNumber { get; set; }
        public List<Phone> PhoneNumbers { get; set; } = new();
    }

    /// <summary>A phone system extension a user can take over with its PIN (call divert), and its voicemail box.</summary>
    public sealed class TelephonyExtension
    {
        public int CentreNumber { get; set; }
        public string Extension { get; set; }
        public string Pin { get; set; }
        public string ExternalVoiceMailNumber { get; set; }
        public int NewMessages { get; set; }
        public int OldMessages { get; set; }
        public int UrgentMessages { get; set; }
    }

    public sealed class TerminationEnquiry
    {
        public string Id { get; set; }
        public List<string> AgreementIds { get; set; } = new();
        public string MembershipId { get; set; }
        public DateTime TerminationDate { get; set; }
        public decimal ExitFee { get; set; }
        public bool Confirmed { get; set; }
    }

    /// <summary>Something a user sent in (a referral, a help question, an issue, an uploaded document): kept as received.</summary>
    public sealed class Submission
    {
        public string Id { get; set; }
        public string Kind { get; set; }
        public string ContactId { get; set; }
        public JsonNode Body { get; set; }
        public List<string> Files { get; set; } = new();
        public DateTime CreatedUtc { get; set; }
    }
}
