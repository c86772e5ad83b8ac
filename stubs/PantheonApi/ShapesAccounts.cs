// Stand-in for the app's REST backend: reading request bodies, and the records of Store.Accounts.cs shaped as the app's DTOs (GalroNex.Pantheon.Api.PantheonApi/src/Dto), serialized camelCase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace PantheonApi
{
    /// <summary>Reads the app's JSON bodies (Newtonsoft, camelCase; enums as names or numbers) and query strings.</summary>
    public static class Wire
    {
        public static JsonElement? Get(this JsonElement e, string name)
        {
            if (e.ValueKind != JsonValueKind.Object)
            {
                return null;
            }

            foreach (var p in e.EnumerateObject())
            {
                if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind != JsonValueKind.Null)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public static string Str(this JsonElement e, string name) =>
            e.Get(name) is { } v ? (v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText()) : null;

        public static int? Int(this JsonElement e, string name) =>
            e.Get(name) is { } v && (v.ValueKind == JsonValueKind.Number ? v.TryGetInt32(out var n) : int.TryParse(v.GetString(), out n)) ? n : null;

        public static bool Bool(this JsonElement e, string name) =>
            e.Get(name) is { } v && (v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.String && bool.TryParse(v.GetString(), out var b) && b));

        public static DateTime? Date(this JsonElement e, string name) =>
            DateTime.TryParse(e.Str(name), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d : null;

        public static IEnumerable<JsonElement> Arr(this JsonElement e, string name = null)
        {
            var v = name == null ? e : e.Get(name);
            return v is { ValueKind: JsonValueKind.Array } a ? a.EnumerateArray().ToList() : new List<JsonElement>();
        }

        public static List<string> Strs(this JsonElement e, string name = null) =>
            e.Arr(name).Select(x => x.ValueKind == JsonValueKind.String ? x.GetString() : x.GetRawText()).ToList();

        /// <summary>An enum sent as its name or as its number; names[i] has the number values[i] (or i).</summary>
        public static string Enum(this JsonElement e, string name, string[] names, int[] values = null) => EnumOf(e.Str(name), names, values);

        public static string EnumOf(string raw, string[] names, int[] values = null)
        {
            if (raw == null)
            {
                return null;
            }

            if (int.TryParse(raw, out var n))
            {
                var i = values == null ? n : Array.IndexOf(values, n);
                return i >= 0 && i < names.Length ? names[i] : raw;
            }

            return names.FirstOrDefault(x => string.Equals(x, raw, StringComparison.OrdinalIgnoreCase)) ?? raw;
        }

        public static Address Address(this JsonElement e, string name) => e.Get(name) is { } a
            ? new Address
            {
                CountryIsoCode = a.Str("countryIsoCode"),
                AddressLine1 = a.Str("addressLine1"),
                AddressLine2 = a.Str("addressLine2"),
                AddressLine3 = a.Str("addressLine3"),
                City = a.Str("city"),
                CountyStateProvince = a.Str("countyStateProvince"),
                CountyStateProvinceId = a.Str("countyStateProvinceId"),
                Postcode = a.Str("postcode")
            }
            : null;

        public static Phone Phone(this JsonElement e, string name) => e.Get(name) is { } p
            ? new Phone { Type = p.Str("type"), CountryIsoCode = p.Str("countryIsoCode"), TelephoneNumber = p.Str("telephoneNumber") }
            : null;

        /// <summary>All values of query keys (repeated keys or comma lists; "key", "key[]" and "key[0]" forms).</summary>
        public static List<string> QueryAll(this HttpRequest request, string name) => request.Query
            .Where(q => string.Equals(q.Key, name, StringComparison.OrdinalIgnoreCase) || q.Key.StartsWith(name + "[", StringComparison.OrdinalIgnoreCase))
            .SelectMany(q => q.Value.SelectMany(v => (v ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries)))
            .ToList();

        public static List<int> QueryInts(this HttpRequest request, string name) =>
            request.QueryAll(name).Select(v => int.TryParse(v, out var n) ? n : (int?)null).Where(n => n != null).Select(n => n.Value).ToList();

        public static bool? QueryBool(this HttpRequest request, string name) => bool.TryParse(request.Query(name), out var b) ? b : null;

        public static DateTime? QueryDate(this HttpRequest request, string name) =>
            DateTime.TryParse(request.Query(name), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d : null;

        /// <summary>A multipart field holding a JSON part (Refit sends DTO parts so).</summary>
        public static JsonElement FormJson(this IFormCollection form, string name)
        {
            string text = form[name];
            return string.IsNullOrEmpty(text) ? default : JsonDocument.Parse(text).RootElement.Clone();
        }

        public static JsonNode Node(JsonElement e) => e.ValueKind == JsonValueKind.Undefined ? null : JsonNode.Parse(e.GetRawText());
    }

    /// <summary>Runs a route's work under the store's lock.</summary>
    public static class Serve
    {
        public static IResult Json(Store store, Func<object> build)
        {
            lock (store)
            {
                return Results.Json(build());
            }
        }

        public static IResult Do(Store store, Func<IResult> work)
        {
            lock (store)
            {
                return work();
            }
        }

        public static IResult Error(string message, int status = StatusCodes.Status400BadRequest) =>
            Results.Json(new { error = message }, statusCode: status);

        public static string BaseUrl(HttpRequest request) => request.Scheme + "://" + request.Host + request.PathBase;
    }

    public static class ShapesAccounts
    {
        public static readonly string[] PaymentMethodTypes = { "Unknown", "Other", "OnAccount", "Cash", "PaymentCard", "Cheque", "DirectDebit", "BankDraft", "BankTransfer", "MembershipCard" };
        public static readonly int[] PaymentMethodTypeValues = { 0, 100, 200, 1000, 2000, 3000, 4000, 5000, 6000, 7000 };
        public static readonly string[] ProductTypes = { "Non", "Office", "TrainingRoom", "MeetingRoom", "CoWorkingDesk", "Parking", "DayOffice", "VirtualOffice", "DayCampus", "Membership" };
        public static readonly int[] ProductTypeValues = { 0, 1000, 2000, 3000, 4000, 7000, 8000, 10000, 14000, 15000 };

        public static string ProductTypeName(int id) => ProductTypes.ElementAtOrDefault(Array.IndexOf(ProductTypeValues, id)) ?? "Non";

        public static object Price(decimal amount, Centre centre) => new
        {
            amount,
            currency = centre?.Currency,
            countryIsoCode = centre?.Address?.CountryIsoCode
        };

        /// <summary>CentreBaseDto (both copies: with and without the address).</summary>
        public static object CentreBase(Centre c) => c == null ? null : new { centreNumber = c.CentreNumber, name = c.Name, address = c.Address };

        /// <summary>AccountDto.</summary>
        public static object Account(Account a) => new
        {
            id = a.Id,
            name = a.Name,
            billingAddress = a.BillingAddress,
            primaryPhoneNumber = a.PrimaryPhoneNumber,
            secondaryPhoneNumber = a.SecondaryPhoneNumber ?? new Phone(), // an account without one gets an empty one, as the edit page reads it
            extendedData = new object[0],
            taxVat = a.TaxVat,
            timeStamp = a.TimeStamp,
            isBlocked = a.IsBlocked,
            isSuspended = a.IsSuspended,
            fiscalStatus = a.FiscalStatus,
            createDate = a.CreateDate
        };

        /// <summary>ContactDto.</summary>
        public static object Contact(Store store, Contact c)
        {
            var details = store.ContactDetails.GetValueOrDefault(c.Id);
            return new
            {
                contactId = c.Id,
                accountId = c.AccountId,
                userProfileId = store.Users.FirstOrDefault(u => u.ContactId == c.Id)?.Id,
                firstName = c.FirstName,
                lastName = c.LastName,
                title = c.Title,
                emailAddress = c.Email,
                address = details?.Address ?? store.Account(c.AccountId)?.BillingAddress,
                phoneNumbers = (details?.PrimaryPhoneNumber == null ? new Phone[0] : new[] { details.PrimaryPhoneNumber }).Concat(details?.PhoneNumbers ?? new List<Phone>()),
                primaryPhoneNumber = details?.PrimaryPhoneNumber,
                jobTitle = details?.JobTitle
            };
        }

        /// <summary>CentreRoleDto for each centre of the contact's account.</summary>
        public static List<object> CentreRoles(Store store, Contact c, bool adminOnly) => (store.Account(c.AccountId)?.Centres ?? new List<int>())
            .Select(store.Centre).Where(x => x != null)
            .Select(x => (Centre: x, Admin: store.IsAdminAt(c, x.CentreNumber)))
            .Where(x => !adminOnly || x.Admin)
            .Select(x => (object)new
            {
                centreNumber = x.Centre.CentreNumber,
                centreName = x.Centre.Name,
                isOpsCentre = x.Centre.IsOpsCentre,
                countryIsoCode = x.Centre.Address?.CountryIsoCode,
                countryName = CountryName(store, x.Centre.Address?.CountryIsoCode),
                isAdmin = x.Admin
            }).ToList();

        public static string CountryName(Store store, string iso) =>
            store.Countries.FirstOrDefault(c => (string)c["isoCodeThreeLetter"] == iso)?["name"]?.ToString() ?? iso;

        /// <summary>PaymentCardDto.</summary>
        public static object Card(Store store, PaymentCard c) => new
        {
            id = c.Id,
            cardTypeId = c.CardTypeId,
            cardTypeName = c.CardTypeName,
            cardExpire = c.Expiry,
            cardNumberLast4 = c.Last4,
            cardEmail = c.Email,
            cardHolder = c.Holder,
            createDate = c.CreateDate,
            isPrimary = c.IsPrimary,
            isCompanyCard = c.IsCompanyCard,
            isDefault = store.CentrePaymentDefaults.Any(d => d.PaymentMethodType == "PaymentCard" && d.PaymentMethodId == c.Id),
            availableCentreNumbers = (store.Account(c.AccountId)?.Centres ?? new List<int>()).Select(n => n.ToString()).ToList(),
            isExpired = c.Expiry < DateTime.UtcNow,
            cardBillingAddress = c.BillingAddress == null ? null : new { billingAddress = c.BillingAddress, phoneNumber = c.BillingPhone },
            paymentProviderId = c.PaymentProviderId,
            canEdit = true,
            isSingleUseCard = c.IsSingleUse
        };

        /// <summary>DirectDebitDto.</summary>
        public static object DirectDebit(DirectDebitMandate m) => new
        {
            id = m.Id.ToString(),
            bankName = m.BankName,
            bankAccountName = m.BankAccountName,
            bankAccountNumber = Mask(m.BankAccountNumber ?? m.Iban),
            mandateDate = m.MandateDate,
            isPending = m.IsPending,
            directDebitType = m.Type,
            iban = Mask(m.Iban),
            swiftCode = m.SwiftCode,
            bankSortCode = m.BankSortCode
        };

        /// <summary>GetPaymentMethodResponseDto for a card or a mandate.</summary>
        public static object PaymentMethod(Store store, PaymentCard card, DirectDebitMandate mandate) => new
        {
            paymentMethodType = card != null ? "PaymentCard" : "DirectDebit",
            paymentCard = card == null ? null : Card(store, card),
            directDebit = mandate == null ? null : DirectDebit(mandate)
        };

        public static string Mask(string number) =>
            string.IsNullOrEmpty(number) || number.Length <= 4 ? number : "****" + number[^4..];

        public static string PaymentStatus(Invoice i) =>
            Store.Outstanding(i) <= 0 ? "Paid" : i.AmountPaid > 0 ? "PartiallyPaid" : "Unpaid";

        /// <summary>CentreTransactionDto for an invoice.</summary>
        public static object Transaction(Store store, Invoice i)
        {
            var centre = store.Centre(i.CentreNumber);
            var account = store.Account(i.AccountId);
            return new
            {
                id = Store.Num(i.Id),
                centreNumber = i.CentreNumber,
                price = Price(i.AmountExTax + i.Tax, centre),
                transactionDate = i.IssueDate,
                transactionTypeId = "IDR",
                transactionReference = i.Number,
                exchangePrice = Price(i.AmountExTax + i.Tax, centre),
                legalFolioNumber = i.Number,
                paymentStatus = PaymentStatus(i),
                isOriginalEnglish = true,
                centreName = centre?.Name,
                isOpsCentre = centre?.IsOpsCentre ?? false,
                isSoaEnabled = true,
                countryIsoCode = centre?.Address?.CountryIsoCode,
                isPayable = Store.Outstanding(i) > 0,
                financialAccount = new
                {
                    financialAccountId = int.TryParse(Store.Num(account?.PrimaryFinancialAccount?.Id), out var fa) ? fa : (int?)null,
                    centreNumber = i.CentreNumber,
                    financialAccountTypeId = 1
                },
                outstandingBalance = Price(Store.Outstanding(i), centre),
                remainingBalance = Price(Store.Outstanding(i), centre),
                displayReference = i.Number,
                financialDocumentTypes = new[] { "ProofOfPayment", "WithholdingTaxCertificate" }
            };
        }

        /// <summary>InvoiceDto.</summary>
        public static object Invoice(Store store, Invoice i)
        {
            var centre = store.Centre(i.CentreNumber);
            return new
            {
                id = Store.Num(i.Id),
                accountId = i.AccountId,
                invoiceTypeId = 1,
                invoiceNumber = i.Number,
                invoiceDate = i.IssueDate,
                paymentDueDate = i.DueDate,
                currencyId = centre?.Currency?.Id,
                languageId = 2057,
                isInitialInvoice = false,
                legalFolioNumber = i.Number,
                totalExcludingTax = i.AmountExTax,
                totalIncludingTax = i.AmountExTax + i.Tax,
                outstandingBalance = Store.Outstanding(i),
                paymentMethodId = 0m,
                taxTotal = i.Tax,
                centreNumber = i.CentreNumber,
                centre = CentreBase(centre),
                consolidatedInvoiceId = (int?)null,
                paymentStatusId = PaymentStatus(i),
                createDate = i.IssueDate,
                isDeleted = false,
                localAmount = Price(i.AmountExTax + i.Tax, centre),
                remainingBalance = Price(Store.Outstanding(i), centre),
                remainingExchangeBalance = Price(Store.Outstanding(i), centre),
                displayReference = i.Number
            };
        }

        /// <summary>PaymentResponseDto for one invoice (or the balance) of a payment request.</summary>
        public static object PaymentResponse(PaymentRequest p, Invoice invoice, string confirmationUrl) => new
        {
            paymentRequestStatusId = p.Status == "Success" ? 2 : p.Status == "Failure" ? 3 : 1,
            failureMessage = p.Status == "Failure" ? "The payment was declined." : p.Status == "Pending" ? "The payment has not been taken yet." : null,
            invoiceId = invoice == null ? (int?)null : int.Parse(Store.Num(invoice.Id)),
            invoiceNumber = invoice?.Number,
            responseCode = p.Status == "Success" ? "Success" : p.Status == "Failure" ? "RejectedByBank" : "CurrentlyUnable",
            threeDsChallengeUrl = (string)null,
            hccUrl = (string)null,
            merchantReference = p.MerchantReference,
            paymentRequestTypeId = invoice == null ? 2 : 1,
            paymentProviderTransactionIdentifier = p.MerchantReference,
            paymentProviderIdentifier = "stand-in",
            paymentProviderReferenceResult = p.Status,
            confirmationUrl,
            paymentRequestId = p.Id
        };

        /// <summary>MembershipDto; the id goes as digits (the app parses it), usage counts this month's bookings.</summary>
        public static Dictionary<string, object> Membership(Store store, Membership m)
        {
            var centre = store.Centre(m.CentreNumber);
            var contact = store.Contact(m.ContactId);
            var perMonth = store.MembershipEntitlements.TryGetValue(Store.Num(m.Id), out var days) ? days : 0;
            var used = UsedThisMonth(store, m.ContactId);
            var expired = m.EndDate != null && m.EndDate <= DateTime.UtcNow;
            var region = store.MembershipRegions.FirstOrDefault(r => r["countries"]?.AsArray().Any(c => (string)c == centre?.Address?.CountryIsoCode) == true);
            return new Dictionary<string, object>
            {
                ["id"] = Store.Num(m.Id),
                ["accountId"] = m.AccountId,
                ["cardNumber"] = "BW" + Store.Num(m.Id).PadLeft(8, '0'),
                ["contactId"] = m.ContactId,
                ["bookingId"] = Store.Num(m.Id),
                ["regionId"] = (int?)region?["id"]?.GetValue<int>(),
                ["regionName"] = region?["name"]?.ToString(),
                ["membershipTypeId"] = m.ClassificationId,
                ["membershipTypeName"] = m.Name,
                ["expiryDate"] = m.EndDate,
                ["validFromDate"] = m.StartDate,
                ["totalAmount"] = perMonth,
                ["usedAmount"] = used.Coworking + used.Office,
                ["remainingAmount"] = perMonth == 0 ? 0 : Math.Max(perMonth - used.Coworking - used.Office, 0),
                ["unlimited"] = perMonth == 0,
                ["financialAccountId"] = int.TryParse(Store.Num(store.Account(m.AccountId)?.PrimaryFinancialAccount?.Id), out var fa) ? fa : (int?)null,
                ["countryISOCode"] = centre?.Address?.CountryIsoCode,
                ["classificationId"] = m.ClassificationId,
                ["entitlementPerMonth"] = perMonth,
                ["entitlementPerMonthType"] = perMonth == 0 ? "Unlimited" : "Limited",
                ["nameOnCard"] = contact == null ? null : contact.FirstName + " " + contact.LastName,
                ["brandId"] = 1,
                ["brandName"] = centre?.Brand,
                ["brandLogoUrl"] = centre?.BrandLogoUrl,
                ["isMonthToMonth"] = m.EndDate == null,
                ["isDeleted"] = false,
                ["usageThisMonth"] = new { coworking = used.Coworking, office = used.Office },
                ["isExpired"] = expired
            };
        }

        /// <summary>Bookings of the contact this month: desks count as coworking days, rooms and offices as office days.</summary>
        public static (int Coworking, int Office) UsedThisMonth(Store store, string contactId)
        {
            var now = DateTime.UtcNow;
            var mine = store.Bookings.Where(b => b.ContactId == contactId && !b.IsCancelled && b.StartUtc.Year == now.Year && b.StartUtc.Month == now.Month).ToList();
            bool IsDesk(Booking b) => store.Centre(b.CentreNumber)?.Rooms.FirstOrDefault(r => r.Id == b.RoomId)?.ProductTypeId == 4000;
            return (mine.Count(IsDesk), mine.Count(b => !IsDesk(b)));
        }

        /// <summary>NetworkDeviceDto.</summary>
        public static object NetworkDevice(Store store, NetworkDevice d)
        {
            var contact = store.Contact(d.ContactId);
            return new
            {
                id = d.Id,
                contactId = d.ContactId,
                contactName = contact == null ? null : contact.FirstName + " " + contact.LastName,
                deviceName = d.DeviceName,
                networkDeviceStatus = d.Status,
                deviceType = d.DeviceType,
                networkType = d.NetworkType,
                macAddress = d.MacAddress,
                effectiveEndDate = d.EffectiveEndDate
            };
        }

        /// <summary>TelephonyCallDivertSettingsDto.</summary>
        public static object CallDivert(Store store, CallDivertSetting s) => new
        {
            centreNumber = s.CentreNumber,
            name = store.Centre(s.CentreNumber)?.Name,
            isActive = s.IsActive,
            selected = s.Selected,
            diverts = s.Diverts.Select(d => new { type = d.Type, countryIsoCode = d.CountryIsoCode, telephoneNumber = d.TelephoneNumber }).ToList()
        };

        /// <summary>A file answer with the name the app reads from Content-Disposition (filename*).</summary>
        public static IResult File(string fileName, string[] lines, bool pdf) => pdf
            ? Results.File(Pdf(lines), "application/pdf", fileName + ".pdf")
            : Results.File(Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n"), "text/csv", fileName + ".csv");

        public static string Csv(params object[] values) =>
            string.Join(",", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture) ?? string.Empty)
                .Select(v => v.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v));

        /// <summary>A one-page PDF (Helvetica) holding the given lines.</summary>
        public static byte[] Pdf(IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 11 Tf 50 800 Td 15 TL\n");
            foreach (var line in lines)
            {
                var safe = new string(line.Select(ch => ch < 32 || ch > 126 ? '?' : ch).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                text.Append('(').Append(safe).Append(") Tj T*\n");
            }

            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }

            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }

            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        public static string Money(decimal amount, Centre centre) =>
            (centre?.Currency?.Id ?? string.Empty) + " " + amount.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
