// Stand-in for the app's REST backend: the Account tab's jobs (company details, switching accounts, invoices and payments, cards, direct debit, deposits, documents, products and services, memberships, referral, call answering, mail forwarding).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace PantheonApi
{
    public static class AccountRoutes
    {
        private static readonly string[] FormatTypes = { "Excel", "Pdf", "CSV" };
        private static readonly string[] PaymentStatuses = { "Unknown", "Unpaid", "PartiallyPaid", "Paid" };
        private static readonly string[] ListTypes = { "All", "Company", "Personal", "Defaults", "Transaction", "Booking", "AvailableUserPaymentMethods" };
        private static readonly string[] PreferenceTypes = { "Language", "DistanceUnits", "TeamAccessibility", "ExternalDocumentsUrl" };

        public static void Map(WebApplication app, RouteGroupBuilder authed)
        {
            MapCompany(app, authed);
            MapInvoices(authed);
            MapPayments(authed);
            MapCards(app, authed);
            MapDirectDebit(authed);
            MapDeposits(authed);
            MapDocuments(authed);
            MapProducts(authed);
            MapMemberships(authed);
            MapServiceSettings(authed);
        }

        /// <summary>The company details an AccountDto body sends, kept on the account.</summary>
        private static void Keep(Account account, JsonElement body)
        {
            account.Name = body.Str("name") ?? account.Name;
            account.BillingAddress = body.Address("billingAddress") ?? account.BillingAddress;
            account.PrimaryPhoneNumber = body.Phone("primaryPhoneNumber") ?? account.PrimaryPhoneNumber;
            account.SecondaryPhoneNumber = body.Phone("secondaryPhoneNumber");
            account.FiscalStatus = body.Get("fiscalStatus") is { } fiscal ? Wire.Node(fiscal) : null;
            if (body.Get("taxVat") is { } tax)
            {
                account.TaxVat = new TaxVat { Number = tax.Str("number"), IsOptedOut = tax.Bool("isOptedOut") };
            }

            account.TimeStamp = Convert.ToBase64String(BitConverter.GetBytes(DateTime.UtcNow.Ticks));
        }

        // Company details, fiscal status, the accounts to switch to, unlinking one.
        private static void MapCompany(WebApplication app, RouteGroupBuilder authed)
        {
            authed.MapGet("/Accounts/my", (HttpContext http, Store store) =>
                Serve.Json(store, () => ShapesAccounts.Account(store.Account(http.SessionOf().AccountId))));

            authed.MapGet("/Accounts/{id}", (string id, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(id);
                var mine = store.LinkedContacts(store.UserOf(http.SessionOf())).Any(c => c.AccountId == id) || http.SessionOf().AccountId == id;
                return account == null || !mine ? Results.NotFound() : Results.Json(ShapesAccounts.Account(account));
            }));

            // AccountDto body; the timeStamp must be the one last read. applyFrom/reissueInvoices are kept with the change.
            authed.MapPut("/Accounts/{id}", (string id, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(id);
                if (account == null || http.SessionOf().AccountId != id)
                {
                    return Results.NotFound();
                }

                if (!store.Contact(http.SessionOf().ContactId)?.IsAdmin ?? true)
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                var stamp = body.Str("timeStamp");
                if (stamp != null && stamp != account.TimeStamp)
                {
                    return Serve.Error("The account was changed meanwhile.", StatusCodes.Status409Conflict);
                }

                Keep(account, body);
                return Results.Json(ShapesAccounts.Account(account));
            }));

            // AccountDto body: a new company account with the user as its admin contact (CreateAccountResponseDto).
            // A body naming an account the user belongs to (a purchase for the user's company) keeps its details there and answers the user's contact.
            authed.MapPost("/Accounts", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                if (string.IsNullOrWhiteSpace(body.Str("name")))
                {
                    return Serve.Error("The company name is required.");
                }

                var own = store.LinkedContacts(user).FirstOrDefault(c => c.AccountId == body.Str("id"));
                if (own != null && store.Account(own.AccountId) is { } existing)
                {
                    Keep(existing, body);
                    return Results.Json(new { accountId = existing.Id, contactId = own.Id });
                }

                var account = new Account
                {
                    Id = Store.NextNumberedId("acc-", store.Accounts.Select(a => a.Id), 2001), Name = body.Str("name"), CreateDate = DateTime.UtcNow, CustomerTypeId = 2,
                    BillingAddress = body.Address("billingAddress"), PrimaryPhoneNumber = body.Phone("primaryPhoneNumber"),
                    TaxVat = body.Get("taxVat") is { } tax ? new TaxVat { Number = tax.Str("number") } : null,
                    FiscalStatus = body.Get("fiscalStatus") is { } fiscal ? Wire.Node(fiscal) : null,
                    TimeStamp = Convert.ToBase64String(BitConverter.GetBytes(DateTime.UtcNow.Ticks)),
                    // Its financial account is held at the first centre in the company's country.
                    PrimaryFinancialAccount = new FinancialAccount
                    {
                        Id = Store.NextNumberedId("FA-", store.Accounts.Select(a => a.PrimaryFinancialAccount?.Id), 300100), ClassificationId = 1, CustomerType = "Business", AccountOpenedDate = DateTime.UtcNow,
                        CentreNumber = store.Centres.FirstOrDefault(c => c.Address?.CountryIsoCode == body.Address("billingAddress")?.CountryIsoCode)?.CentreNumber ?? 0
                    }
                };
                store.Accounts.Add(account);
                var contact = new Contact
                {
                    Id = Store.NextNumberedId("con-", store.Contacts.Select(c => c.Id), 1001), AccountId = account.Id, Title = user.Title, FirstName = user.FirstName,
                    LastName = user.LastName, Email = user.Email, IsAdmin = true
                };
                store.Contacts.Add(contact);
                // A user with no contact yet (registering) becomes the new account's contact.
                if (store.Contact(user.ContactId) == null)
                {
                    store.UseContact(user, http.SessionOf(), contact);
                }

                return Results.Json(new { accountId = account.Id, contactId = contact.Id });
            }));

            // JoinAccountRequestDto body: a request to join the account whose number (its id or financial account) is given, among that account's access requests.
            authed.MapPost("/AccountAccessRequests", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var number = body.Str("referenceNumber");
                var account = store.Accounts.FirstOrDefault(a => string.Equals(a.Id, number, StringComparison.OrdinalIgnoreCase)
                                                                 || string.Equals(a.PrimaryFinancialAccount?.Id, number, StringComparison.OrdinalIgnoreCase));
                if (account == null)
                {
                    return Results.NotFound();
                }

                var user = store.UserOf(http.SessionOf());
                store.AccessRequests.Add(new AccessRequest
                {
                    Id = Store.NewId(), AccountId = account.Id, Email = user.Email, Title = user.Title, FirstName = user.FirstName, LastName = user.LastName, RequestDate = DateTime.UtcNow
                });
                return Results.NoContent();
            }));

            authed.MapGet("/Accounts/status/my", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                return new { isBlocked = account?.IsBlocked ?? false, isSuspended = account?.IsSuspended ?? false, isSoa = true, isHccEnabled = true };
            }));

            // ICountriesApi: no token.
            app.MapGet("/Countries/v2/{countryIsoCode}/fiscalStatus", (string countryIsoCode, Store store) => Serve.Do(store, () =>
                store.FiscalStatuses.TryGetValue(countryIsoCode.ToUpperInvariant(), out var status) ? Results.Json(status) : Results.NotFound()));

            // FiscalStatusTypesConfigurationDto: the fiscal status type ids for companies inside and outside the country.
            app.MapGet("/countries/{countryIsoCode}/fiscalStatusTypes", (string countryIsoCode, Store store) => Serve.Do(store, () =>
                store.FiscalStatusTypesConfigurations.TryGetValue(countryIsoCode.ToUpperInvariant(), out var types) ? Results.Json(types) : Results.NotFound()));

            authed.MapGet("/AccountFinancials/v2/{accountId}/fiscalStatus", (string accountId, Store store) => Serve.Do(store, () =>
            {
                var iso = store.Account(accountId)?.BillingAddress?.CountryIsoCode ?? string.Empty;
                return store.FiscalStatuses.TryGetValue(iso, out var status) ? Results.Json(status) : Results.StatusCode(StatusCodes.Status422UnprocessableEntity);
            }));

            // TaxNumberValidationRequestDto: the number must fit the tax number pattern of the request's country, else the centre's or the account's (taxNumberRegex in the seed's fiscal status).
            authed.MapPost("/AccountFinancials/tax-number-validation", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centre = store.Centre(body.Int("centreNumber") ?? 0);
                var iso = body.Str("countryIsoCode")?.ToUpperInvariant() ?? centre?.Address?.CountryIsoCode ?? store.Account(http.SessionOf().AccountId)?.BillingAddress?.CountryIsoCode ?? string.Empty;
                var pattern = store.FiscalStatuses.TryGetValue(iso, out var status) ? (string)status["taxNumberRegex"] : null;
                var number = body.Str("vatNumber") ?? string.Empty;
                var valid = pattern == null ? number.Length > 0 : Regex.IsMatch(number.Replace(" ", string.Empty), pattern);
                return new { isValid = valid, errorMessage = valid ? null : "The tax number is not valid for " + iso + ".", errorCode = valid ? null : "InvalidTaxNumber" };
            }));

            // SwitchableAccountDto pages: the accounts of the contacts linked to the user.
            authed.MapGet("/SwitchableAccounts/my/all", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var text = http.Request.Query("searchText");
                var centres = http.Request.QueryInts("centres");
                var found = store.LinkedContacts(store.UserOf(http.SessionOf()))
                    .Select(c => (Contact: c, Account: store.Account(c.AccountId)))
                    .Where(x => x.Account != null)
                    .Where(x => string.IsNullOrEmpty(text) || x.Account.Name.Contains(text, StringComparison.OrdinalIgnoreCase))
                    .Where(x => centres.Count == 0 || x.Account.Centres.Any(centres.Contains))
                    .OrderBy(x => x.Account.Name)
                    .Select(x => Shapes.SwitchableAccount(store, x.Account, x.Contact.Id)).ToList();
                return Shapes.Paged(found, http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"));
            }));

            authed.MapGet("/switchableaccounts/filters-options", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var accounts = store.LinkedContacts(store.UserOf(http.SessionOf())).Select(c => store.Account(c.AccountId)).Where(a => a != null).ToList();
                return new
                {
                    centres = accounts.SelectMany(a => a.Centres).Distinct().Select(store.Centre).Where(c => c != null).Select(ShapesAccounts.CentreBase).ToList(),
                    products = store.Memberships.Where(m => accounts.Any(a => a.Id == m.AccountId))
                        .GroupBy(m => m.ClassificationId)
                        .Select(g => new { id = g.Key.ToString(), description = g.First().Name, customerTypeId = (int?)null }).ToList()
                };
            }));

            // PUT /login/token/switch is served by OnboardingRoutes.
            authed.MapDelete("/contacts/{contactId}/unlink", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var linked = store.LinkedContacts(store.UserOf(session));
                if (linked.All(c => c.Id != contactId))
                {
                    return Results.NotFound();
                }

                if (contactId == session.ContactId || linked.Count == 1)
                {
                    return Serve.Error("The account in use cannot be unlinked.", StatusCodes.Status409Conflict);
                }

                store.UnlinkedContacts.Add(contactId);
                return Results.NoContent();
            }));
        }

        // Balances by country and centre, transactions, invoice, tax and statement files.
        private static void MapInvoices(RouteGroupBuilder authed)
        {
            authed.MapGet("/Transactions/my/summary", (HttpContext http, Store store) =>
                Serve.Json(store, () => Summary(store, http.SessionOf().AccountId, http.Request.Query("countryIsoCode"))));

            authed.MapGet("/Transactions/country-centre/summary", (HttpContext http, Store store) =>
                Serve.Json(store, () => Summary(store, http.SessionOf().AccountId, null)));

            authed.MapGet("/Transactions/centre/summary", (HttpContext http, Store store) => Serve.Json(store, () =>
                Filtered(store, http).GroupBy(i => (i.CentreNumber, Status: ShapesAccounts.PaymentStatus(i))).Select(g =>
                {
                    var centre = store.Centre(g.Key.CentreNumber);
                    return new
                    {
                        centreNumber = g.Key.CentreNumber,
                        centreName = centre?.Name,
                        countryIsoCode = centre?.Address?.CountryIsoCode,
                        transactionTypeId = "IDR",
                        paymentStatus = g.Key.Status,
                        count = g.Count()
                    };
                }).ToList()));

            authed.MapGet("/Transactions", (HttpContext http, Store store) => Serve.Json(store, () =>
                Shapes.Paged(Filtered(store, http).OrderByDescending(i => i.IssueDate).Select(i => ShapesAccounts.Transaction(store, i)).ToList(),
                    http.Request.QueryInt(1, "page"), http.Request.QueryInt(20, "pageSize"))));

            authed.MapGet("/invoices", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var numbers = http.Request.QueryAll("invoiceNumbers");
                return store.AccountInvoices(http.SessionOf().AccountId).Where(i => numbers.Contains(i.Number)).Select(i => ShapesAccounts.Invoice(store, i)).ToList();
            }));

            authed.MapGet("/invoices/{invoiceId}/download", (string invoiceId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var invoice = store.AccountInvoices(http.SessionOf().AccountId).FirstOrDefault(i => Store.SameId(i.Id, invoiceId));
                return invoice == null ? Results.NotFound() : ShapesAccounts.File(invoice.Number, InvoiceLines(store, invoice), true);
            }));

            authed.MapGet("/invoices/{invoiceId}/downloadTaxDetails", (string invoiceId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var invoice = store.AccountInvoices(http.SessionOf().AccountId).FirstOrDefault(i => Store.SameId(i.Id, invoiceId));
                if (invoice == null)
                {
                    return Results.NotFound();
                }

                var centre = store.Centre(invoice.CentreNumber);
                var pdf = http.Request.QueryInt(1, "formatType") == 1;
                var lines = pdf
                    ? new[] { "Tax details " + invoice.Number, "Net " + ShapesAccounts.Money(invoice.AmountExTax, centre), "Tax rate " + centre?.TaxRate, "Tax " + ShapesAccounts.Money(invoice.Tax, centre) }
                    : new[] { ShapesAccounts.Csv("invoice", "net", "taxRate", "tax", "currency"), ShapesAccounts.Csv(invoice.Number, invoice.AmountExTax, centre?.TaxRate, invoice.Tax, centre?.Currency?.Id) };
                return ShapesAccounts.File(invoice.Number + "-tax", lines, pdf);
            }));

            // ICentreBalanceApi.DownloadStatementDocuments: the account's invoices at the centres in the period, with the balance.
            authed.MapGet("/centres/downloadStatement", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var centres = http.Request.QueryInts("centreNumbers");
                var from = http.Request.QueryDate("startDate") ?? DateTime.MinValue;
                var to = http.Request.QueryDate("endDate") ?? DateTime.MaxValue;
                var invoices = store.AccountInvoices(http.SessionOf().AccountId)
                    .Where(i => (centres.Count == 0 || centres.Contains(i.CentreNumber)) && i.IssueDate >= from && i.IssueDate <= to)
                    .OrderBy(i => i.IssueDate).ToList();
                var format = FormatTypes.ElementAtOrDefault(http.Request.QueryInt(1, "reportFormatType")) ?? "Pdf";
                var account = store.Account(http.SessionOf().AccountId);
                var lines = format == "Pdf"
                    ? new[] { "Statement of account: " + account?.Name, http.Request.Query("centreName") ?? string.Empty }
                        .Concat(invoices.Select(i => i.IssueDate.ToString("yyyy-MM-dd") + "  " + i.Number + "  " + ShapesAccounts.Money(i.AmountExTax + i.Tax, store.Centre(i.CentreNumber)) + "  paid " + ShapesAccounts.Money(i.AmountPaid, store.Centre(i.CentreNumber))))
                        .Append("Balance due " + invoices.Sum(Store.Outstanding).ToString("0.00"))
                    : new[] { ShapesAccounts.Csv("date", "invoice", "centre", "total", "paid", "outstanding") }
                        .Concat(invoices.Select(i => ShapesAccounts.Csv(i.IssueDate.ToString("yyyy-MM-dd"), i.Number, i.CentreNumber, i.AmountExTax + i.Tax, i.AmountPaid, Store.Outstanding(i))));
                return ShapesAccounts.File("statement", lines.ToArray(), format == "Pdf");
            }));

            // UploadFinancialDocumentationRequestDto (financialDocumentType, specialInstructions, invoiceId) and the file.
            authed.MapPost("/FinancialDocumentation/upload-document", async (HttpContext http, Store store) =>
            {
                var form = await http.Request.ReadFormAsync();
                var request = form.FormJson("uploadDocumentRequest");
                return Serve.Do(store, () =>
                {
                    // The app sends the transaction's display reference (the invoice number) as invoiceId.
                    var reference = request.ValueKind == JsonValueKind.Object ? request.Str("invoiceId") : null;
                    var invoice = store.AccountInvoices(http.SessionOf().AccountId).FirstOrDefault(i => Store.SameId(i.Id, reference) || i.Number == reference);
                    if (invoice == null || form.Files.Count == 0)
                    {
                        return Serve.Error("An invoice of the account and a file are needed.");
                    }

                    var id = store.NextNumber().ToString();
                    store.Submissions.Add(new Submission { Id = id, Kind = "FinancialDocument", ContactId = http.SessionOf().ContactId, Body = Wire.Node(request), Files = form.Files.Select(f => f.FileName).ToList(), CreatedUtc = DateTime.UtcNow });
                    return Results.Json(new { documentId = id });
                });
            }).DisableAntiforgery();

            // Invoice preferences per centre (CentreInvoicePreferenceDto); PUT changes the preference of the same financial accounts and product type.
            authed.MapGet("/InvoicePreferences", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
                return store.InvoicePreferences.Where(p => centres.Contains((int)p["centreNumber"])).ToList();
            }));

            authed.MapPut("/InvoicePreferences", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var accounts = body.Strs("financialAccountId");
                var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
                var matched = store.InvoicePreferences.Where(p => centres.Contains((int)p["centreNumber"]))
                    .SelectMany(p => p["invoicePreferences"].AsArray().OfType<JsonObject>())
                    .Where(p => (int)p["productTypeId"] == body.Int("productTypeId") && p["financialAccountId"].AsArray().Any(a => accounts.Contains((string)a)))
                    .ToList();
                if (matched.Count == 0)
                {
                    return Results.NotFound();
                }

                foreach (var preference in matched)
                {
                    foreach (var key in new[] { "invoiceFormatId", "invoiceLanguageId", "invoiceMethodId", "splitInvoicingTypeId", "poNumbers", "invoiceFrequency" })
                    {
                        if (body.Get(key) is { } value)
                        {
                            preference[key] = JsonNode.Parse(value.GetRawText());
                        }
                    }
                }

                return Results.NoContent();
            }));

            // LanguageDto with the invoice language id (the LCID, as invoiceLanguageId holds it) for id.
            authed.MapGet("/InvoicePreferences/languages", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centre = store.Centre(http.Request.QueryInt(0, "centreNumber"));
                return store.Languages.OrderBy(l => l.CultureName == centre?.Language ? 0 : 1)
                    .Select(l => new { id = l.Lcid.ToString(), cultureName = l.CultureName, englishName = l.EnglishName, nativeName = l.NativeName, displayName = l.DisplayName, lcid = l.Lcid, isRtl = l.IsRtl }).ToList();
            }));
        }

        // Paying invoices or a centre balance by card. A payment is taken only when a test queued an approval
        // (Store.PaymentApprovalsQueued, POST /test/payments/approve-next); otherwise it stays pending and nothing is paid.
        private static void MapPayments(RouteGroupBuilder authed)
        {
            authed.MapPost("/invoices/payments/Pay", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var ids = body.Strs("invoiceIds");
                var numbers = body.Strs("invoiceNumbers");
                var centre = body.Int("centreNumber");
                var invoices = store.AccountInvoices(session.AccountId).Where(i => Store.Outstanding(i) > 0)
                    .Where(i => ids.Count > 0 ? ids.Any(x => Store.SameId(i.Id, x)) : numbers.Count > 0 ? numbers.Contains(i.Number) : i.CentreNumber == centre)
                    .ToList();
                return Pay(store, http, invoices, body);
            }));

            authed.MapPost("/centres/payBalance", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var centre = body.Int("centreNumber");
                var invoices = store.AccountInvoices(http.SessionOf().AccountId).Where(i => i.CentreNumber == centre && Store.Outstanding(i) > 0).ToList();
                return Pay(store, http, invoices, body);
            }));

            authed.MapDelete("/invoices/payments/Pay/{paymentRequestId:int}", (int paymentRequestId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var payment = store.PaymentRequests.FirstOrDefault(p => p.Id == paymentRequestId && p.AccountId == http.SessionOf().AccountId);
                if (payment == null)
                {
                    return Results.NotFound();
                }

                if (payment.Status == "Success")
                {
                    return Serve.Error("The payment was taken already.", StatusCodes.Status409Conflict);
                }

                payment.Status = "Failure";
                return Results.NoContent();
            }));

            // TransactionDetailsResponseDto: Pending while not taken.
            authed.MapGet("/invoices/payments/{paymentRequestId:int}/transaction-details", (int paymentRequestId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var payment = store.PaymentRequests.FirstOrDefault(p => p.Id == paymentRequestId && p.AccountId == http.SessionOf().AccountId);
                return payment == null
                    ? Results.NotFound()
                    : Results.Json(new
                    {
                        responseCode = payment.Status == "Success" ? "Success" : payment.Status == "Failure" ? "RejectedByBank" : null,
                        status = payment.Status
                    });
            }));

            // CentreOnlineBalanceDto per asked centre: what is still due there.
            authed.MapGet("/centres/balance", (HttpContext http, Store store) => Serve.Json(store, () =>
                http.Request.QueryInts("centreNumbers").Select(store.Centre).Where(c => c != null).Select(c =>
                {
                    var due = store.AccountInvoices(http.SessionOf().AccountId).Where(i => i.CentreNumber == c.CentreNumber).Sum(Store.Outstanding);
                    var price = ShapesAccounts.Price(due, c);
                    return new
                    {
                        validationMessages = due > 0 ? new string[0] : new[] { "Nothing is due at " + c.Name + "." },
                        onlineBalances = new[] { new { amount = due, currency = c.Currency, balance = price, localBalance = price } },
                        centre = ShapesAccounts.CentreBase(c)
                    };
                }).ToList()));

            // The first unpaid initial invoice (issued in the account's first month); 404 when there is none.
            authed.MapGet("/invoices/outstanding/first", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                var invoice = store.AccountInvoices(account?.Id).Where(i => Store.Outstanding(i) > 0 && i.IssueDate <= account.CreateDate.AddDays(31)).OrderBy(i => i.IssueDate).FirstOrDefault();
                return invoice == null
                    ? Results.NotFound()
                    : Results.Json(new { centreNumber = invoice.CentreNumber, countryIsoCode = store.Centre(invoice.CentreNumber)?.Address?.CountryIsoCode });
            }));
        }

        // Payment methods, centre defaults, cards, and the hosted card capture page.
        private static void MapCards(WebApplication app, RouteGroupBuilder authed)
        {
            authed.MapGet("/PaymentMethod", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var session = http.SessionOf();
                var listType = Enum(http.Request.Query("listType"), ListTypes) ?? "All";
                var centres = http.Request.QueryInts("centreNumbers");
                if (listType == "Defaults")
                {
                    return store.CentrePaymentDefaults.Where(d => d.AccountId == session.AccountId && (centres.Count == 0 || centres.Contains(d.CentreNumber)))
                        .Select(d => Method(store, d.PaymentMethodType, d.PaymentMethodId)).Where(m => m != null).ToList();
                }

                var cards = store.PaymentCards.Where(c => !c.IsSingleUse && c.AccountId == session.AccountId
                                                          && ((c.IsCompanyCard && listType != "Personal") || (!c.IsCompanyCard && c.ContactId == session.ContactId && listType != "Company")));
                var mandates = listType == "Personal" ? new List<DirectDebitMandate>() : store.DirectDebitMandates
                    .Where(m => m.AccountId == session.AccountId && (centres.Count == 0 || centres.Contains(m.CentreNumber))).ToList();
                return cards.Select(c => ShapesAccounts.PaymentMethod(store, c, null))
                    .Concat(mandates.Select(m => ShapesAccounts.PaymentMethod(store, null, m))).ToList();
            }));

            authed.MapGet("/PaymentMethod/{paymentMethodType}/{id}", (string paymentMethodType, string id, Store store) => Serve.Do(store, () =>
            {
                var method = Method(store, Enum(paymentMethodType, ShapesAccounts.PaymentMethodTypes, ShapesAccounts.PaymentMethodTypeValues), id);
                return method == null ? Results.NotFound() : Results.Json(method);
            }));

            authed.MapGet("/PaymentMethod/personal/primary", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var card = store.PaymentCards.FirstOrDefault(c => !c.IsCompanyCard && !c.IsSingleUse && c.ContactId == http.SessionOf().ContactId && c.IsPrimary);
                return card == null ? null : ShapesAccounts.PaymentMethod(store, card, null);
            }));

            // CentreDefaultPaymentMetodsDto per centre of the account.
            authed.MapGet("/PaymentMethod/centres/defaults", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                return account.Centres.Select(store.Centre).Where(c => c != null).Select(c =>
                {
                    var current = store.CentrePaymentDefaults.FirstOrDefault(d => d.AccountId == account.Id && d.CentreNumber == c.CentreNumber);
                    return new
                    {
                        centreNumber = new[] { c.CentreNumber.ToString() },
                        centreName = c.Name,
                        isOpsCentre = c.IsOpsCentre,
                        countryIsoCode = c.Address?.CountryIsoCode,
                        countryName = ShapesAccounts.CountryName(store, c.Address?.CountryIsoCode),
                        account = ShapesAccounts.Account(account),
                        financialAccountId = account.PrimaryFinancialAccount?.Id,
                        customerTypeId = account.CustomerTypeId,
                        paymentProviderId = 1,
                        defaultPaymentMethod = current == null ? null : new { paymentMethodType = current.PaymentMethodType, paymentMethodId = current.PaymentMethodId, pendingDefaultPaymentMethod = (object)null }
                    };
                }).ToList();
            }));

            // SetDefaultCentresPaymentMethodRequestDto[]: { centreNumber: ["101"], defaultPaymentMethod: { paymentMethodType, paymentMethodId } }.
            authed.MapPut("/PaymentMethod/centres/defaults", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                foreach (var item in body.Arr())
                {
                    var method = item.Get("defaultPaymentMethod") ?? default;
                    var type = method.Enum("paymentMethodType", ShapesAccounts.PaymentMethodTypes, ShapesAccounts.PaymentMethodTypeValues);
                    var id = method.Str("paymentMethodId");
                    if (Method(store, type, id) == null)
                    {
                        return Serve.Error("Unknown payment method " + type + " " + id + ".");
                    }

                    foreach (var centre in item.Strs("centreNumber").Select(n => int.TryParse(n, out var c) ? c : 0).Where(account.Centres.Contains))
                    {
                        store.CentrePaymentDefaults.RemoveAll(d => d.AccountId == account.Id && d.CentreNumber == centre);
                        store.CentrePaymentDefaults.Add(new CentrePaymentDefault { AccountId = account.Id, CentreNumber = centre, PaymentMethodType = type, PaymentMethodId = id });
                    }
                }

                return Results.NoContent();
            }));

            // AvailablePaymentInfoDto for adding a card at a centre (or anywhere when no centre is given).
            authed.MapGet("/paymentCards/hccSessionSetup/{locationNumber:int?}", (int? locationNumber, HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centre = store.Centre(locationNumber ?? 0) ?? store.Centre(store.Account(http.SessionOf().AccountId)?.PrimaryFinancialAccount?.CentreNumber ?? 0);
                return new
                {
                    availableCardTypes = store.CardTypes,
                    paymentProviderId = 1,
                    paymentProviderType = "WorldPay",
                    isBillingAddressInfoRequired = false,
                    authorizationCurrencyId = centre?.Currency?.Id,
                    authorization = ShapesAccounts.Price(0m, centre),
                    isCaptchaRequired = false
                };
            }));

            // CreateHccSessionRequestDto → HccSessionDto; the card is typed on the page at hccUrl.
            authed.MapPost("/paymentCards/createHccSession", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var billing = body.Get("billingAddressInfo") ?? default;
                var hcc = NewHcc(store, http, body.Int("centreNumber"), body.Bool("isSingleUseCard"), body.Str("returnUrl"), billing);
                return Results.Json(new { hccUrl = Serve.BaseUrl(http.Request) + "/hcc/" + hcc.Id, sessionId = hcc.Id, merchantReference = hcc.MerchantReference, transactionId = hcc.TransactionId });
            }));

            // The hosted card capture page (the payment provider's part): a form; posting it captures the card and
            // returns to the app's return URL with the transaction id.
            // The page's test-card link sends the same fields in its query (a web view that follows links, not forms).
            app.MapGet("/hcc/{id}", (string id, HttpRequest request, Store store) => Serve.Do(store, () =>
                !store.HccSessions.TryGetValue(id, out var hcc)
                    ? Results.NotFound()
                    : request.Query.ContainsKey("cardNumber")
                    ? Capture(store, hcc, key => request.Query[key])
                    : Results.Content(
                        "<!DOCTYPE html><html><body><h1>Card details</h1><form method=\"post\">"
                        + "<label>Name on card <input name=\"cardHolder\"></label><label>Card number <input name=\"cardNumber\"></label>"
                        + "<label>Expiry month <input name=\"expiryMonth\"></label><label>Expiry year <input name=\"expiryYear\"></label>"
                        + "<button type=\"submit\">Submit</button></form><p>Reference " + WebUtility.HtmlEncode(hcc.MerchantReference) + "</p>"
                        + "<a href=\"/hcc/" + id + "?cardHolder=Test%20Holder&amp;cardNumber=5555555555554444&amp;expiryMonth=12&amp;expiryYear=2030\">Use test card 5555 5555 5555 4444</a></body></html>",
                        "text/html")));

            app.MapPost("/hcc/{id}", async (string id, HttpRequest request, Store store) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                return Serve.Do(store, () =>
                {
                    if (!store.HccSessions.TryGetValue(id, out var hcc) || form == null)
                    {
                        return Results.NotFound();
                    }

                    return Capture(store, hcc, key => form[key]);
                });
            }).DisableAntiforgery();

            // AddPaymentCardRequestDto: the reference is the capture's transaction id or merchant reference; an uncaptured one is refused.
            authed.MapPost("/paymentCards", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var reference = body.Str("paymentProviderReference");
                var transactionId = body.Int("transactionId");
                var hcc = store.HccSessions.Values.FirstOrDefault(h => h.AccountId == http.SessionOf().AccountId
                                                                       && (h.MerchantReference == reference || h.TransactionId.ToString() == reference || h.TransactionId == transactionId));
                if (hcc == null || !hcc.Captured)
                {
                    return Serve.Error("No card was captured for this reference.");
                }

                var card = hcc.CardId == null ? AddCard(store, hcc, body.Bool("isSingleUseCard"), body.Bool("isCompanyCard")) : store.PaymentCards.First(c => c.Id == hcc.CardId);
                if (body.Bool("isPrimary"))
                {
                    MakePrimary(store, card);
                }

                return Results.Json(new { paymentCardId = int.Parse(card.Id), isThreeDsChallenged = false, threeDsChallengeUrl = (string)null, paymentCard = ShapesAccounts.Card(store, card) });
            }));

            authed.MapPut("/paymentCards/edit", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = OwnCard(store, http, body.Str("cardId"));
                if (card == null)
                {
                    return Results.NotFound();
                }

                card.Holder = body.Str("cardHolder") ?? card.Holder;
                card.Expiry = body.Date("cardExpiry") ?? card.Expiry;
                if (body.Get("cardBillingAddress") is { } billing)
                {
                    card.BillingAddress = billing.Address("billingAddress");
                    card.BillingPhone = billing.Phone("phoneNumber");
                }

                if (body.Bool("isPrimary"))
                {
                    MakePrimary(store, card);
                }

                return Results.Json(ShapesAccounts.Card(store, card));
            }));

            // RemovePaymentMethodResponseDto: a default card can't go; preview=true only tells.
            authed.MapDelete("/paymentCards/{cardId}", (string cardId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = OwnCard(store, http, cardId);
                if (card == null)
                {
                    return Results.NotFound();
                }

                var reasons = new List<string>();
                if (store.CentrePaymentDefaults.Any(d => d.PaymentMethodType == "PaymentCard" && d.PaymentMethodId == card.Id))
                {
                    reasons.Add("DefaultPaymentMethod");
                }

                var others = store.PaymentCards.Count(c => c != card && !c.IsSingleUse && c.AccountId == card.AccountId && c.IsCompanyCard == card.IsCompanyCard);
                if (others == 0 && store.Memberships.Any(m => m.AccountId == card.AccountId && (m.EndDate == null || m.EndDate > DateTime.UtcNow)))
                {
                    reasons.Add("LastPaymentMethodWithActiveMembership");
                }

                if (reasons.Count == 0 && !http.Request.QueryBool("preview").GetValueOrDefault())
                {
                    store.PaymentCards.Remove(card);
                }

                return Results.Json(new { canDelete = reasons.Count == 0, operationStatus = reasons });
            }));

            authed.MapPut("/paymentCards/{cardId}/billing-address", (string cardId, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = OwnCard(store, http, http.Request.Query("cardId") ?? cardId);
                if (card == null)
                {
                    return Results.NotFound();
                }

                card.BillingAddress = body.Address("billingAddress");
                card.BillingPhone = body.Phone("phoneNumber");
                return Results.Json(ShapesAccounts.Card(store, card));
            }));

            authed.MapGet("/paymentCards/{cardId}/options", (string cardId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = OwnCard(store, http, cardId);
                return card == null
                    ? Results.NotFound()
                    : Results.Json(new
                    {
                        isBillingAddressInfoRequired = false,
                        isBillingAddressInfoProvided = card.BillingAddress != null,
                        cardBillingAddress = card.BillingAddress == null ? null : new { billingAddress = card.BillingAddress, phoneNumber = card.BillingPhone }
                    });
            }));

            authed.MapPut("/PaymentCards/primary", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = OwnCard(store, http, body.Str("cardId"));
                if (card == null)
                {
                    return Results.NotFound();
                }

                MakePrimary(store, card);
                return Results.NoContent();
            }));
        }

        // Direct debit and SEPA mandates (each country's scheme, creditor and guarantee text are in the seed).
        private static void MapDirectDebit(RouteGroupBuilder authed)
        {
            authed.MapGet("/directDebit/centres", (HttpContext http, Store store) => Serve.Json(store, () => DirectDebitCentres(store, http, null)));
            authed.MapGet("/directDebit/centres/{countryIsoCode}", (string countryIsoCode, HttpContext http, Store store) =>
                Serve.Json(store, () => DirectDebitCentres(store, http, countryIsoCode)));

            // DirectDebitFieldsDto: the bank fields of the centre's country (the same rules as its retainer's bank details).
            authed.MapGet("/directDebit/centres/{centreNumber:int}/fields", (int centreNumber, Store store) => Serve.Do(store, () =>
            {
                var iso = store.Centre(centreNumber)?.Address?.CountryIsoCode ?? string.Empty;
                if (!store.DirectDebitCountries.ContainsKey(iso) || !store.RetainerConfigurations.TryGetValue(iso, out var rules))
                {
                    return Results.NotFound();
                }

                var fields = JsonNode.Parse(rules.ToJsonString()).AsObject();
                fields["fieldRules"] = new JsonArray(rules["fieldRules"].AsObject().Select(f => JsonNode.Parse(f.Value.ToJsonString())).ToArray());
                return Results.Json(fields);
            }));

            // DirectDebitReferenceDto: a new mandate reference for the centre and contact.
            authed.MapPost("/directDebit/mandate-reference", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
                Results.Json(new { mandateReference = "DD-" + store.NextNumber(), contactId = http.SessionOf().ContactId, centreNumber = body.Int("centreNumber") ?? 0 })));

            authed.MapPost("/directDebit/", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var mandate = NewMandate(store, http, body.Int("centreNumber") ?? 0, body.Get("directDebit") ?? default, null);
                return mandate == null ? Serve.Error("Direct debit is not offered at this centre.") : Results.Json(Mandate(mandate));
            }));

            authed.MapPost("/directDebit/multiple", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var details = body.Get("directDebit") ?? default;
                var mandates = body.Arr("accounts").Select(a => NewMandate(store, http, a.Int("centreNumber") ?? 0, details, null)).ToList();
                return mandates.Count == 0 || mandates.Any(m => m == null) ? Serve.Error("Direct debit is not offered at one of the centres.") : Results.Json(mandates.Select(Mandate).ToList());
            }));

            // The mandate form to print and sign, filled from the request.
            authed.MapPost("/directDebit/generate-instructions", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var d = body.Get("directDebit") ?? default;
                var centre = store.Centre(body.Int("centreNumber") ?? 0);
                var country = store.DirectDebitCountries.GetValueOrDefault(centre?.Address?.CountryIsoCode ?? string.Empty);
                if (centre == null || country == null)
                {
                    return Serve.Error("Direct debit is not offered at this centre.");
                }

                return ShapesAccounts.File("direct-debit-instruction", new[]
                {
                    (string)country["type"] + " instruction to " + (string)country["creditorName"] + " (" + (string)country["creditorId"] + ")",
                    "Account holder: " + d.Str("bankAccountName"), "Bank: " + d.Str("bankName"),
                    "Account: " + (d.Str("bankAccountNumber") ?? d.Str("iban")), "Sort code / BIC: " + (d.Str("bankSortCode") ?? d.Str("swiftCode")),
                    "Centre: " + centre.Name, "Signed: ____________________  Date: __________"
                }, true);
            }));

            authed.MapPost("/directDebit/upload-instructions", async (HttpContext http, Store store) =>
            {
                var form = await http.Request.ReadFormAsync();
                var request = form.FormJson("mandateRequest");
                return Serve.Do(store, () =>
                {
                    var mandate = form.Files.Count == 0 || request.ValueKind != JsonValueKind.Object
                        ? null
                        : NewMandate(store, http, request.Int("centreNumber") ?? 0, request.Get("directDebit") ?? default, form.Files[0].FileName);
                    return mandate == null ? Serve.Error("A signed instruction for a direct debit centre is needed.") : Results.Json(Mandate(mandate));
                });
            }).DisableAntiforgery();

            authed.MapGet("/directDebit/guarantee", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var iso = store.Centre(http.Request.QueryInt(0, "centreNumber"))?.Address?.CountryIsoCode ?? string.Empty;
                return store.DirectDebitCountries.TryGetValue(iso, out var country) ? Results.Json(new { guarantee = (string)country["guarantee"] }) : Results.NotFound();
            }));

            authed.MapGet("/directDebit/simple-template/download", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var iso = http.Request.Query("countryIsoCode") ?? string.Empty;
                if (!store.DirectDebitCountries.TryGetValue(iso, out var country))
                {
                    return Results.NotFound();
                }

                var account = store.Account(http.SessionOf().AccountId);
                return ShapesAccounts.File("direct-debit-template-" + iso, new[]
                {
                    "Direct debit form for " + account?.Name, "Creditor: " + (string)country["creditorName"] + " (" + (string)country["creditorId"] + ")",
                    "Account holder: ______________", "Bank: ______________", "Account number / IBAN: ______________", "Signed: ______________"
                }, true);
            }));

            authed.MapPost("/directDebit/centres/{centreNumber:int}/simple-template/upload", async (int centreNumber, HttpContext http, Store store) =>
            {
                var form = await http.Request.ReadFormAsync();
                return Serve.Do(store, () =>
                {
                    var mandate = form.Files.Count == 0 ? null : NewMandate(store, http, centreNumber, default, form.Files[0].FileName);
                    return mandate == null ? Serve.Error("A filled form for a direct debit centre is needed.") : Results.Json(new { documentId = mandate.Id.ToString() });
                });
            }).DisableAntiforgery();

            // Both ValidationRequestDto copies: each field must be filled when required, fit its pattern, and an IBAN must pass its check digits.
            authed.MapPost("/bank-account-details/validate", ([FromBody] JsonElement body, Store store) => Serve.Json(store, () =>
            {
                var errors = new List<object>();
                var fields = body.Arr("fields").ToDictionary(f => f.Str("name") ?? string.Empty, f => f, StringComparer.OrdinalIgnoreCase);
                foreach (var (name, field) in fields)
                {
                    var value = field.Str("value") ?? string.Empty;
                    if (field.Bool("required") && value.Length == 0)
                    {
                        errors.Add(new { code = 1, message = name + " is required." });
                    }
                    else if (value.Length > 0 && field.Str("validationRegex") is { Length: > 0 } pattern && !Regex.IsMatch(value, pattern))
                    {
                        errors.Add(new { code = 2, message = name + " is not valid." });
                    }
                    else if (value.Length > 0 && name.Contains("iban", StringComparison.OrdinalIgnoreCase) && !IbanValid(value))
                    {
                        errors.Add(new { code = 3, message = "The IBAN is not valid." });
                    }
                }

                var code = fields.Where(f => f.Key.Contains("sortCode", StringComparison.OrdinalIgnoreCase) || f.Key.Contains("iban", StringComparison.OrdinalIgnoreCase))
                    .Select(f => (f.Value.Str("value") ?? string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty)).FirstOrDefault() ?? string.Empty;
                var bank = store.Banks.FirstOrDefault(b => code.Length > 0 && (code.StartsWith((string)b["code"]) || code.Contains((string)b["code"])));
                return new
                {
                    isValid = errors.Count == 0,
                    errors,
                    bankData = bank == null ? null : new { swiftCode = (string)bank["swiftCode"], branch = (string)bank["branch"], bankName = (string)bank["name"], country = (string)bank["countryIsoCode"], bankCode = (string)bank["code"] }
                };
            }));
        }

        // Deposits held at centres and asking for them back to a bank account.
        private static void MapDeposits(RouteGroupBuilder authed)
        {
            authed.MapGet("/retainers/accountBalances", (HttpContext http, Store store) => Serve.Json(store, () =>
                store.DepositBalances.Where(d => d.AccountId == http.SessionOf().AccountId)
                    .GroupBy(d => store.Centre(d.CentreNumber)?.Address?.CountryIsoCode)
                    .Select(g => new
                    {
                        isoCodeThreeLetter = g.Key,
                        name = ShapesAccounts.CountryName(store, g.Key),
                        depositBalanceLocations = g.Select(d =>
                        {
                            var centre = store.Centre(d.CentreNumber);
                            return new
                            {
                                name = centre?.Name,
                                number = d.CentreNumber,
                                depositBalance = d.Amount,
                                depositBalanceDate = d.Date,
                                currencyCode = centre?.Currency?.Id,
                                currencySymbol = centre?.Currency?.Symbol,
                                hasRetainer = d.HasRetainer,
                                hasPartialRetainer = d.ReturnRequested != null && d.ReturnIsPartial,
                                lastReturnOfRetainerRequest = d.ReturnRequested == null ? null : new { createDate = d.ReturnRequested, isPartial = d.ReturnIsPartial }
                            };
                        }).ToList()
                    }).ToList()));

            authed.MapGet("/retainers/accountBalances/any", (HttpContext http, Store store) =>
                Serve.Json(store, () => store.DepositBalances.Any(d => d.AccountId == http.SessionOf().AccountId && d.Amount > 0)));

            authed.MapGet("/retainers/v2/configuration", (HttpContext http, Store store) => Serve.Do(store, () =>
                store.RetainerConfigurations.TryGetValue((http.Request.Query("countryIsoCode") ?? string.Empty).ToUpperInvariant(), out var configuration)
                    ? Results.Json(configuration)
                    : Results.NotFound()));

            // The deposit return form: the country's bank fields in a flat object, plus the centre, partial and new-request flags.
            // A new request keeps the bank account for later ones; the deposit of the centre is marked as asked back.
            authed.MapPost("/retainers", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var accountId = http.SessionOf().AccountId;
                var deposit = store.DepositBalances.FirstOrDefault(d => d.AccountId == accountId
                                                                        && body.EnumerateObject().Any(p => p.Value.ValueKind == JsonValueKind.Number && p.Value.TryGetInt32(out var n) && n == d.CentreNumber));
                if (deposit == null)
                {
                    return Serve.Error("No deposit is held at the centre.");
                }

                string Field(string part) => body.EnumerateObject().Where(p => p.Name.Contains(part, StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind == JsonValueKind.String)
                    .Select(p => p.Value.GetString()).FirstOrDefault(v => !string.IsNullOrEmpty(v));
                var number = Field("iban") ?? Field("accountNumber") ?? string.Empty;
                var bankAccount = new BankAccount
                {
                    Id = store.NextNumber().ToString(),
                    AccountId = accountId,
                    BankName = Field("bankName"),
                    DisplayName = (Field("accountName") ?? Field("holder") ?? "Bank account") + " " + ShapesAccounts.Mask(number),
                    TypeId = 1
                };
                store.BankAccounts.Add(bankAccount);
                deposit.ReturnRequested = DateTime.UtcNow;
                deposit.ReturnIsPartial = body.EnumerateObject().Any(p => p.Name.Contains("partial", StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind == JsonValueKind.True);
                deposit.ReturnBankAccountId = bankAccount.Id;
                store.Submissions.Add(new Submission { Id = bankAccount.Id, Kind = "DepositReturn", ContactId = http.SessionOf().ContactId, Body = Wire.Node(body), CreatedUtc = DateTime.UtcNow });
                return Results.NoContent();
            }));

            authed.MapGet("/bank-accounts", (HttpContext http, Store store) => Serve.Json(store, () =>
                Shapes.Paged(store.BankAccounts.Where(b => b.AccountId == http.SessionOf().AccountId)
                        .Select(b => new { id = b.Id, accountDisplayName = b.DisplayName, bankName = b.BankName, typeId = b.TypeId }).ToList(),
                    http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"))));

            authed.MapDelete("/bank-accounts/{id}", (string id, HttpContext http, Store store) => Serve.Do(store, () =>
                store.BankAccounts.RemoveAll(b => b.Id == id && b.AccountId == http.SessionOf().AccountId) == 0 ? Results.NotFound() : Results.NoContent()));

            // RetainerReturnRequestDto: ask a deposit back to a kept bank account.
            authed.MapPost("/retainers/bank-accounts", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var accountId = http.SessionOf().AccountId;
                var bankAccount = store.BankAccounts.FirstOrDefault(b => b.Id == body.Str("id") && b.AccountId == accountId);
                var deposit = store.DepositBalances.FirstOrDefault(d => d.AccountId == accountId && d.CentreNumber.ToString() == body.Str("centreNumber"));
                if (bankAccount == null || deposit == null)
                {
                    return Results.NotFound();
                }

                deposit.ReturnRequested = DateTime.UtcNow;
                deposit.ReturnIsPartial = body.Bool("isPartial");
                deposit.ReturnBankAccountId = bankAccount.Id;
                return Results.NoContent();
            }));

            authed.MapGet("/StaticReferences/currencies", (Store store) => Serve.Json(store, () =>
                store.Centres.Select(c => c.Currency).Where(c => c != null).GroupBy(c => c.Id).Select(g => g.First()).ToList()));
        }

        // Company documents, house rules and the documents preference.
        private static void MapDocuments(RouteGroupBuilder authed)
        {
            // DocumentsRequestDto as query; the continuation token (X-Continuation) is the next page number.
            authed.MapGet("/documents", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var request = http.Request;
                var type = request.Query("documentType");
                var centres = request.QueryInts("centres");
                var from = request.QueryDate("fromDate") ?? DateTime.MinValue;
                var to = request.QueryDate("toDate") ?? DateTime.MaxValue;
                var all = Documents(store, http.SessionOf().AccountId)
                    .Where(d => (string.IsNullOrEmpty(type) || string.Equals(d.DocumentType, type, StringComparison.OrdinalIgnoreCase))
                                && (centres.Count == 0 || centres.Contains(d.CentreNumber)) && d.DateCreated >= from && d.DateCreated <= to);
                var ascending = string.Equals(request.Query("sortDirection"), "Asc", StringComparison.OrdinalIgnoreCase);
                all = string.Equals(request.Query("sortBy"), "DocumentName", StringComparison.OrdinalIgnoreCase)
                    ? (ascending ? all.OrderBy(d => d.DocumentName) : all.OrderByDescending(d => d.DocumentName))
                    : (ascending ? all.OrderBy(d => d.DateCreated) : all.OrderByDescending(d => d.DateCreated));
                var list = all.Select(d =>
                {
                    var centre = store.Centre(d.CentreNumber);
                    return new
                    {
                        id = d.Id,
                        accountId = d.AccountId,
                        centreName = centre?.Name,
                        centreNumber = d.CentreNumber,
                        dateCreated = d.DateCreated,
                        documentName = d.DocumentName,
                        description = d.Description,
                        country = centre?.Address?.CountryIsoCode,
                        isOpsCentre = centre?.IsOpsCentre
                    };
                }).ToList();
                var page = int.TryParse(request.Headers["X-Continuation"], out var p) ? p : request.QueryInt(1, "page");
                // The app's DocumentsRequestDto goes without paging (page=0&pageSize=0): one page of all.
                return Shapes.Paged(list, page, request.QueryInt(20, "pageSize"));
            }));

            authed.MapGet("/documents/filters/my", (HttpContext http, Store store) => Serve.Json(store, () => new
            {
                documentCentreFilters = store.Account(http.SessionOf().AccountId).Centres.Select(store.Centre).Where(c => c != null).Select(c => new
                {
                    centreName = c.Name,
                    centreNumber = c.CentreNumber,
                    countryName = ShapesAccounts.CountryName(store, c.Address?.CountryIsoCode),
                    countryIsoCode = c.Address?.CountryIsoCode,
                    isOpsCentre = c.IsOpsCentre
                }).ToList()
            }));

            authed.MapGet("/documents/{documentId}/download", (string documentId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var document = Documents(store, http.SessionOf().AccountId).FirstOrDefault(d => d.Id == documentId);
                if (document == null)
                {
                    return Results.NotFound();
                }

                var invoice = store.Invoices.FirstOrDefault(i => "invoice-" + i.Id == document.Id);
                return ShapesAccounts.File(document.DocumentName, invoice != null
                    ? InvoiceLines(store, invoice)
                    : new[] { document.DocumentName, document.Description, "Centre: " + store.Centre(document.CentreNumber)?.Name, "Date: " + document.DateCreated.ToString("yyyy-MM-dd") }, true);
            }));

            authed.MapGet("/policies/{countryIsoCode}/house-rules", (string countryIsoCode, HttpContext http, Store store) => Serve.Json(store, () =>
                Shapes.Paged(store.HouseRules.Where(r => string.Equals((string)r["countryIsoCode"], countryIsoCode, StringComparison.OrdinalIgnoreCase)).ToList(),
                    http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"))));

            // IPreferencesApi.HyphenatedRoutes UpdateAccountPreferences: PreferenceSettingDto[] (team accessibility, external documents URL), kept on the signed-in contact's account.
            authed.MapPost("/preferences/update-account-preferences", ([FromBody] JsonElement body, HttpContext http, Store store) =>
                Serve.Do(store, () => store.Account(http.SessionOf().AccountId) is { } account ? UpdatePreferences(store, account.Preferences, body) : Results.NotFound()));
        }

        // Products (agreements) and services, ending them, business continuity, service configuration.
        private static void MapProducts(RouteGroupBuilder authed)
        {
            // AgreementSummaryResponseDto per country: counts per centre of active (or ended) products and services.
            authed.MapGet("/agreements/summary", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var accountId = http.SessionOf().AccountId;
                var active = http.Request.QueryBool("isActive") ?? true;
                var agreements = store.Agreements.Where(a => a.AccountId == accountId && IsActive(a) == active).ToList();
                var sales = store.ServiceSales.Where(s => s.AccountId == accountId && (!s.IsDeleted && s.EndDate > DateTime.UtcNow) == active).ToList();
                return agreements.Select(a => a.CentreNumber).Concat(sales.Select(s => s.CentreNumber)).Distinct().Select(store.Centre).Where(c => c != null)
                    .GroupBy(c => c.Address?.CountryIsoCode).Select(g => new
                    {
                        countryISOCode = g.Key,
                        countryName = ShapesAccounts.CountryName(store, g.Key),
                        firstAgreementDate = agreements.Where(a => g.Any(c => c.CentreNumber == a.CentreNumber)).Select(a => (DateTime?)a.StartDate).Min(),
                        centresSummary = g.Select(c =>
                        {
                            var here = agreements.Where(a => a.CentreNumber == c.CentreNumber).ToList();
                            var services = sales.Where(s => s.CentreNumber == c.CentreNumber).ToList();
                            return new
                            {
                                centreNumber = c.CentreNumber,
                                name = c.Name,
                                coWorkingDeskCount = here.Count(a => a.ProductTypeId == 4000),
                                officeCount = here.Count(a => a.ProductTypeId == 1000),
                                virtualOfficeCount = here.Count(a => a.ProductTypeId == 10000),
                                serviceCount = services.Count,
                                businessContinuityCount = here.Count(a => a.ProductTypeId == 1000 && a.TerminationDate == null),
                                terminableProductsCount = here.Count(Terminable),
                                parkingCount = here.Count(a => a.ProductTypeId == 7000),
                                serviceSaleSummary = services.GroupBy(s => s.CategoryId).Select(s => new { serviceCategoryId = s.Key, categoryName = s.First().CategoryName, serviceCount = s.Count() }).ToList(),
                                canBuyServices = active,
                                redirectUrl = (string)null
                            };
                        }).ToList()
                    }).ToList();
            }));

            authed.MapGet("/agreements/", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var list = Products(store, http, out var centre, out var typeId);
                if (centre == null)
                {
                    return Results.NotFound();
                }

                return Results.Json(ProductResponse(store, http, centre, typeId, list));
            }));

            authed.MapGet("/agreements/v2", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var list = Products(store, http, out var centre, out var typeId);
                if (centre == null)
                {
                    return Results.NotFound();
                }

                var response = ProductResponse(store, http, centre, typeId, list);
                response["products"] = Shapes.Paged(list, http.Request.QueryInt(1, "page"), http.Request.QueryInt(0, "pageSize"));
                return Results.Json(response);
            }));

            // ProductDto[] → TerminationEnquiryResponseDto: a fixed term ends at its end date, month to month at the end of next month
            // (notice served in full, so no exit fee).
            authed.MapPost("/agreements/terminate", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var accountId = http.SessionOf().AccountId;
                var agreements = body.Arr().Select(p => store.Agreements.FirstOrDefault(a => a.AccountId == accountId && Store.SameId(a.Id, p.Str("bookingId")))).ToList();
                if (agreements.Count == 0 || agreements.Any(a => a == null || !Terminable(a)))
                {
                    return Serve.Error("Only active products of the account can be ended.");
                }

                var centre = store.Centre(agreements[0].CentreNumber);
                var enquiries = agreements.Select(a =>
                {
                    var endOfNextMonth = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(2).AddDays(-1);
                    var date = a.IsMonthToMonth ? endOfNextMonth : a.EndDate;
                    var enquiry = new TerminationEnquiry { Id = store.NextNumber().ToString(), AgreementIds = { a.Id }, TerminationDate = date };
                    store.TerminationEnquiries.Add(enquiry);
                    return enquiry;
                }).ToList();
                var total = enquiries.Sum(e => e.ExitFee);
                return Results.Json(new
                {
                    customerCanWaive = agreements.All(a => a.CustomerCanWaive),
                    price = (double)total,
                    currencySymbol = centre?.Currency?.Symbol,
                    description = "Ending " + string.Join(", ", agreements.Select(a => a.InventoryName)),
                    terminationEnquiries = enquiries.Select(e => new
                    {
                        id = e.Id,
                        isBusinessContinuityAccepted = false,
                        terminationDate = e.TerminationDate,
                        terminationReasonId = 1,
                        exitFees = e.ExitFee == 0 ? new object[0] : new object[] { new { name = "Early exit", value = (double)e.ExitFee, customerCanWaive = false, currencySymbol = centre?.Currency?.Symbol, basePrice = ShapesAccounts.Price(e.ExitFee, centre) } }
                    }).ToList(),
                    basePrice = ShapesAccounts.Price(total, centre),
                    productPlanResponse = agreements.All(a => a.CustomerCanWaive) ? ShapesSearch.PlanResponse(centre, "VirtualOffice", store.PlansAt("BusinessContinuity", centre.CentreNumber), null) : null,
                    businessContinuityUiContent = agreements.Any(a => a.ProductTypeId == 1000)
                        ? new { title = "Keep your business address", paragraphs = new[] { "Move to a virtual office at " + centre?.Name + " for " + ShapesAccounts.Money(store.PlansAt("BusinessContinuity", centre.CentreNumber).Max(p => ShapesSearch.MonthlyAmount(p, p.AgreementTypes[0], p.UsageDays[0])), centre) + " a month." } }
                        : null
                });
            }));

            // AgreementTerminationConfirmationRequestDto: the products end on the enquiry dates; with business continuity
            // accepted, a month-to-month virtual office starts at the centre on that date.
            authed.MapPost("/agreements/terminations/confirm", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var enquiries = body.Arr("terminationEnquiries").Select(e => store.TerminationEnquiries.FirstOrDefault(t => t.Id == e.Str("id") && !t.Confirmed)).ToList();
                if (enquiries.Count == 0 || enquiries.Any(e => e == null))
                {
                    return Results.NotFound();
                }

                foreach (var enquiry in enquiries)
                {
                    enquiry.Confirmed = true;
                    foreach (var agreement in store.Agreements.Where(a => enquiry.AgreementIds.Contains(a.Id)).ToList())
                    {
                        agreement.NoticedOn = DateTime.UtcNow;
                        agreement.TerminationDate = enquiry.TerminationDate;
                        agreement.TerminationReason = "Ended by the customer";
                        if (body.Bool("isBCAccepted") && agreement.ProductTypeId == 1000)
                        {
                            store.Agreements.Add(new Agreement
                            {
                                Id = store.NextNumber().ToString(),
                                AccountId = agreement.AccountId,
                                ContactId = agreement.ContactId,
                                CentreNumber = agreement.CentreNumber,
                                ProductTypeId = 10000,
                                InventoryName = "Virtual office (business continuity)",
                                StartDate = enquiry.TerminationDate.AddDays(1),
                                EndDate = enquiry.TerminationDate.AddYears(1),
                                MonthlyPrice = store.BusinessContinuityPrice,
                                IsMonthToMonth = true
                            });
                        }
                    }
                }

                return Results.Json(true);
            }));

            // ServiceDetailsRequestDto as query → ServiceDto pages.
            authed.MapGet("/servicesales", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var request = http.Request;
                var centre = request.QueryInt(0, "centreNumber");
                var categories = request.QueryInts("serviceCategoryIds");
                if (int.TryParse(request.Query("serviceCategoryId"), out var category))
                {
                    categories.Add(category);
                }

                var contacts = request.QueryAll("contactIds");
                var active = request.QueryBool("isActive");
                var list = store.ServiceSales.Where(s => s.AccountId == http.SessionOf().AccountId && !s.IsDeleted && (centre == 0 || s.CentreNumber == centre)
                                                         && (categories.Count == 0 || categories.Contains(s.CategoryId)) && (contacts.Count == 0 || contacts.Contains(s.ContactId))
                                                         && (active == null || (s.EndDate > DateTime.UtcNow) == active))
                    .Select(s => Service(store, s)).ToList();
                var all = request.QueryBool("loadAllRecords") == true;
                return Shapes.Paged(list, all ? 1 : request.QueryInt(1, "page"), all ? 0 : request.QueryInt(0, "pageSize"));
            }));

            authed.MapDelete("/servicesales", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var ids = http.Request.QueryAll("saleIds");
                var sales = store.ServiceSales.Where(s => s.AccountId == http.SessionOf().AccountId && ids.Contains(s.Id) && !s.IsDeleted).ToList();
                return sales.Count == 0 ? Results.NotFound() : EndSales(sales);
            }));

            authed.MapDelete("/servicesales/delete/all", (HttpContext http, Store store) => Serve.Do(store, () =>
                EndSales(store.ServiceSales.Where(s => s.AccountId == http.SessionOf().AccountId && !s.IsDeleted
                                                       && s.CentreNumber == http.Request.QueryInt(0, "centreNumber") && s.CategoryId == http.Request.QueryInt(0, "categoryId")).ToList())));

            // SaleConfigurationStatusRequestDto: activates a configurable service sale (call answering gets its settings record).
            authed.MapPost("/ServiceSettings/provisionServiceConfiguration", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var sale = store.ServiceSales.FirstOrDefault(s => s.AccountId == http.SessionOf().AccountId && Store.SameId(s.Id, body.Str("serviceSaleId")) && !s.IsDeleted);
                if (sale == null)
                {
                    return Results.Json(new { activationStatus = "NotEligible" });
                }

                if (sale.ActivationStatus != "Activated" && sale.CategoryName == "Call answering")
                {
                    store.CcaConfigurations.Add(new JsonObject
                    {
                        ["id"] = "cca-" + sale.Id,
                        ["centreNumber"] = sale.CentreNumber,
                        ["companyName"] = store.Account(sale.AccountId)?.Name,
                        ["productTypeId"] = 10000,
                        ["servicePlan"] = sale.ServiceName,
                        ["maximumNumberOfContacts"] = 3,
                        ["ccaContactConfigurations"] = new JsonArray()
                    });
                }

                sale.ActivationStatus = "Activated";
                return Results.Json(new { activationStatus = sale.ActivationStatus });
            }));
        }

        // Memberships of the account, their details and ending them; the membership card's discount text.
        private static void MapMemberships(RouteGroupBuilder authed)
        {
            authed.MapGet("/memberships/search-options", (Store store) => Serve.Json(store, () => new
            {
                membershipRegions = store.MembershipRegions.Select(r => new { id = r["id"]?.ToString(), name = (string)r["name"], code = (string)r["code"], showCountry = (bool?)r["showCountry"] }).ToList(),
                membershipBrands = store.MembershipBrands
            }));

            // MembershipsFilterRequestDto as query; continuation token = next page number.
            authed.MapGet("/memberships/v2", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var q = http.Request;
                var session = http.SessionOf();
                var list = store.Memberships.Where(m => m.AccountId == session.AccountId).Select(m => ShapesAccounts.Membership(store, m))
                    .Where(m => q.Query("showMyMembershipsOnly") != "true" || (string)m["contactId"] == session.ContactId)
                    .Where(m => string.IsNullOrEmpty(q.Query("contactId")) || (string)m["contactId"] == q.Query("contactId"))
                    .Where(m => string.IsNullOrEmpty(q.Query("classificationId")) || m["classificationId"]?.ToString() == q.Query("classificationId"))
                    .Where(m => string.IsNullOrEmpty(q.Query("regionId")) || m["regionId"]?.ToString() == q.Query("regionId"))
                    .Where(m => string.IsNullOrEmpty(q.Query("entitlementPerMonthIds")) || q.Query("entitlementPerMonthIds").Split(',').Contains((string)m["entitlementPerMonthType"]))
                    .Where(m => q.QueryBool("isActive") == null || !(bool)m["isExpired"] == q.QueryBool("isActive"))
                    .ToList();
                var page = int.TryParse(q.Headers["X-Continuation"], out var p) ? p : q.QueryInt(1, "page");
                // The facets the app's memberships mapper reads: each key with the values the list holds.
                var facets = new[] { "BrandId", "ContactId", "EntitlementPerMonth", "MembershipTypeId", "RegionId" }
                    .ToDictionary(k => k, k => list.Select(m => m[char.ToLowerInvariant(k[0]) + k.Substring(1)]?.ToString()).Where(v => v != null).Distinct().ToList());
                return Shapes.Paged(list, page, q.QueryInt(20, "maxPageSize"), facets);
            }));

            authed.MapGet("/memberships/{membershipId}", (string membershipId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var m = store.Memberships.FirstOrDefault(x => x.AccountId == http.SessionOf().AccountId && Store.SameId(x.Id, membershipId));
                if (m == null)
                {
                    return Results.NotFound();
                }

                var centre = store.Centre(m.CentreNumber);
                var dto = ShapesAccounts.Membership(store, m);
                var enquiry = store.TerminationEnquiries.FirstOrDefault(t => t.MembershipId == m.Id);
                var contact = store.Contact(m.ContactId);
                dto["monthlyPrice"] = ShapesAccounts.Price(m.MonthlyPrice, centre);
                dto["currencyId"] = centre?.Currency?.Id;
                dto["notificationDueDate"] = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(1).AddDays(-1);
                dto["createDate"] = m.StartDate;
                dto["assignedTo"] = contact == null ? null : contact.FirstName + " " + contact.LastName;
                dto["centreNumber"] = m.CentreNumber;
                dto["purchasedFrom"] = centre?.Name;
                dto["agreementTerms"] = new[] { "Month to month", "One month's notice" };
                dto["entitlementsTotal"] = (int)dto["entitlementPerMonth"] == 0 ? "Unlimited" : dto["entitlementPerMonth"] + " days a month";
                dto["membershipContractTerm"] = "MonthToMonth";
                dto["renewalOptionDescription"] = "Renews every month";
                dto["canBeTerminated"] = m.EndDate == null && enquiry?.Confirmed != true;
                dto["isTerminationInProgress"] = enquiry?.Confirmed == true && m.EndDate > DateTime.UtcNow;
                return Results.Json(dto);
            }));

            // TerminationRequestDto { bookingId, membershipContractTerm } → an enquiry ending it at the end of next month.
            authed.MapPost("/memberships/create-termination-enquiry", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var m = store.Memberships.FirstOrDefault(x => x.AccountId == http.SessionOf().AccountId && Store.SameId(x.Id, body.Str("bookingId")) && x.EndDate == null);
                if (m == null)
                {
                    return Results.NotFound();
                }

                var enquiry = new TerminationEnquiry { Id = store.NextNumber().ToString(), MembershipId = m.Id, TerminationDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(2).AddDays(-1) };
                store.TerminationEnquiries.Add(enquiry);
                return Results.Json(new { id = enquiry.Id, isBusinessContinuityAccepted = false, terminationDate = enquiry.TerminationDate, terminationReasonId = 1 });
            }));

            authed.MapPost("/memberships/{membershipId}/confirm-termination-from-enquiry", (string membershipId, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var m = store.Memberships.FirstOrDefault(x => x.AccountId == http.SessionOf().AccountId && Store.SameId(x.Id, membershipId));
                var enquiry = store.TerminationEnquiries.FirstOrDefault(t => t.Id == body.Str("id") && t.MembershipId == m?.Id && !t.Confirmed);
                if (enquiry == null)
                {
                    return Results.NotFound();
                }

                enquiry.Confirmed = true;
                m.EndDate = enquiry.TerminationDate;
                return Results.Json(new { id = enquiry.Id, isBusinessContinuityAccepted = body.Bool("isBusinessContinuityAccepted"), terminationDate = enquiry.TerminationDate, terminationReasonId = 1 });
            }));

            // The member discount of a membership classification, as plain text (a percentage).
            authed.MapGet("/my/memberships/{classificationId:int}", (int classificationId, HttpContext http, Store store) => Serve.Do(store, () =>
                store.Memberships.Any(m => m.ContactId == http.SessionOf().ContactId && m.ClassificationId == classificationId)
                && store.MembershipDiscounts.TryGetValue(classificationId.ToString(), out var discount)
                    ? Results.Text(discount)
                    : Results.NotFound()));

            authed.MapGet("/contacts/account/my/contacts", (HttpContext http, Store store) => Serve.Json(store, () =>
                store.Contacts.Where(c => c.AccountId == http.SessionOf().AccountId).Select(c => ShapesAccounts.Contact(store, c)).ToList()));

            // The referral offer and sending a referral.
            authed.MapGet("/referrals/configuration", (Store store) => Serve.Json(store, () => store.ReferralConfiguration));

            authed.MapPost("/referrals", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var customer = body.Get("customer") ?? default;
                if (!body.Bool("agreedToTermsAndConditions") || string.IsNullOrWhiteSpace(customer.Str("email")) || string.IsNullOrWhiteSpace(customer.Str("firstName")))
                {
                    return Serve.Error("Name, e-mail and agreement to the terms are needed.");
                }

                var id = store.NextNumber().ToString();
                store.Submissions.Add(new Submission { Id = id, Kind = "Referral", ContactId = http.SessionOf().ContactId, Body = Wire.Node(body), CreatedUtc = DateTime.UtcNow });
                return Results.Json(new { id });
            }));
        }

        // Call answering settings and call logs, mail forwarding addresses.
        private static void MapServiceSettings(RouteGroupBuilder authed)
        {
            // ConfigurableServiceCountryDto: per country and centre, the call answering and mail forwarding services set up.
            authed.MapGet("/ServiceSettings/configurableServices", (HttpContext http, Store store) =>
                Serve.Json(store, () => Configurable(store, http.SessionOf().AccountId, true, true)));

            authed.MapGet("/ServiceSettings/ccaConfigurations", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
                var centre = http.Request.QueryInt(0, "centreNumber");
                return store.CcaConfigurations.Where(c => (int)c["centreNumber"] == centre && centres.Contains(centre)).ToList();
            }));

            // CcaConfigurationDto: replaces the settings of the same id (the centre stays).
            authed.MapPut("/ServiceSettings/ccaConfiguration", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
                var current = store.CcaConfigurations.FirstOrDefault(c => (string)c["id"] == body.Str("id") && centres.Contains((int)c["centreNumber"]));
                if (current == null)
                {
                    return Results.NotFound();
                }

                var max = (int)current["maximumNumberOfContacts"];
                if (body.Arr("ccaContactConfigurations").Count() > max)
                {
                    return Serve.Error("At most " + max + " contacts can take calls.");
                }

                var replacement = JsonNode.Parse(body.GetRawText()).AsObject();
                replacement["centreNumber"] = (int)current["centreNumber"];
                replacement["maximumNumberOfContacts"] = max;
                store.CcaConfigurations[store.CcaConfigurations.IndexOf(current)] = replacement;
                return Results.NoContent();
            }));

            authed.MapGet("/ServiceSettings/calllogs", (HttpContext http, Store store) => Serve.Json(store, () =>
                Shapes.Paged(CallLogs(store, http), http.Request.QueryInt(1, "page"), http.Request.QueryInt(20, "pageSize"))));

            authed.MapGet("/ServiceSettings/callLogs-contacts", (HttpContext http, Store store) => Serve.Json(store, () =>
                CallLogs(store, http).Select(c => c["contact"]).Where(c => c != null)
                    .GroupBy(c => (string)c["email"]).Select(g => g.First()).ToList()));

            // CallLogsReportRequestDto: the calls of the period as a spreadsheet (CSV) or PDF.
            authed.MapGet("/ServiceSettings/callLogs-report", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var logs = CallLogs(store, http);
                var pdf = Enum(http.Request.Query("reportFormat"), new[] { "Excel", "PDF" }) == "PDF";
                var lines = pdf
                    ? new[] { "Call log report" }.Concat(logs.Select(l => (string)l["startDate"] + "  " + (string)l["caller"]?["name"] + "  " + (string)l["reason"])).ToArray()
                    : new[] { ShapesAccounts.Csv("startDate", "duration", "caller", "company", "phone", "for", "reason") }
                        .Concat(logs.Select(l => ShapesAccounts.Csv((string)l["startDate"], (string)l["duration"], (string)l["caller"]?["name"], (string)l["caller"]?["company"],
                            (string)l["caller"]?["phoneNumber"], (string)l["contact"]?["email"], (string)l["reason"]))).ToArray();
                return ShapesAccounts.File("call-logs", lines, pdf);
            }));

            authed.MapGet("/mfaConfigurations", (HttpContext http, Store store) =>
                Serve.Json(store, () => Configurable(store, http.SessionOf().AccountId, false, true)));

            authed.MapGet("/mfaConfigurations/{centreNumber:int}", (int centreNumber, HttpContext http, Store store) => Serve.Json(store, () =>
                (store.Account(http.SessionOf().AccountId)?.MailForwardingCentres.Contains(centreNumber) ?? false)
                    ? store.MfaConfigurations.Where(c => (int)c["centreNumber"] == centreNumber).ToList()
                    : new List<JsonObject>()));

            // MfaConfigurationDto: the forwarding address of the same id; the answer is the stored record.
            authed.MapPut("/mfaConfigurations", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var centres = store.Account(http.SessionOf().AccountId)?.MailForwardingCentres ?? new List<int>();
                var current = store.MfaConfigurations.FirstOrDefault(c => (string)c["id"] == body.Str("id") && centres.Contains((int)c["centreNumber"]));
                if (current == null)
                {
                    return Results.NotFound();
                }

                current["contactId"] = body.Str("contactId");
                current["address"] = body.Get("address") is { } address ? JsonNode.Parse(address.GetRawText()) : null;
                return Results.Json(current);
            }));
        }

        private static IResult UpdatePreferences(Store store, List<Preference> preferences, JsonElement body)
        {
            foreach (var item in body.Arr())
            {
                var type = item.Enum("preferenceSettingType", PreferenceTypes, new[] { 1, 2, 3, 4 });
                var preference = preferences.FirstOrDefault(p => string.Equals(p.Type, type, StringComparison.OrdinalIgnoreCase));
                if (preference == null)
                {
                    preferences.Add(preference = new Preference { Id = preferences.Select(p => p.Id).DefaultIfEmpty(0).Max() + 1, Type = type });
                }

                preference.Value = item.Str("value");
            }

            return Results.NoContent();
        }

        public static IResult UpdateMyPreferences(Store store, User user, JsonElement body) => UpdatePreferences(store, user.Preferences, body);

        private static string Enum(string value, string[] names, int[] values = null) => Wire.EnumOf(value, names, values);

        private static object Summary(Store store, string accountId, string countryIsoCode)
        {
            var account = store.Account(accountId);
            var invoices = store.AccountInvoices(accountId);
            return account.Centres.Concat(invoices.Select(i => i.CentreNumber)).Distinct().Select(store.Centre).Where(c => c != null)
                .Where(c => string.IsNullOrEmpty(countryIsoCode) || c.Address?.CountryIsoCode == countryIsoCode)
                .GroupBy(c => c.Address?.CountryIsoCode).Select(g =>
                {
                    object Due(IEnumerable<Centre> centres) => centres.GroupBy(c => c.Currency?.Id)
                        .Select(cg => ShapesAccounts.Price(invoices.Where(i => cg.Any(c => c.CentreNumber == i.CentreNumber)).Sum(Store.Outstanding), cg.First())).ToList();
                    return new
                    {
                        countryIsoCode = g.Key,
                        prices = Due(g),
                        transactionSummaries = g.Select(c => new
                        {
                            centreNumbers = new[] { c.CentreNumber },
                            centreName = c.Name,
                            isOpsCentre = c.IsOpsCentre,
                            overrideOpenBalance = (DateTime?)null,
                            prices = Due(new[] { c }),
                            isPspEnabled = true,
                            isPayable = invoices.Any(i => i.CentreNumber == c.CentreNumber && Store.Outstanding(i) > 0)
                        }).ToList(),
                        legalProcessNotEnabled = false
                    };
                }).ToList();
        }

        /// <summary>The account's invoices filtered by TransactionsRequestDto as query.</summary>
        private static List<Invoice> Filtered(Store store, HttpContext http)
        {
            var q = http.Request;
            var centres = q.QueryInts("centreNumbers");
            var statuses = q.QueryAll("paymentStatuses").Select(s => Enum(s, PaymentStatuses)).ToList();
            var text = q.Query("searchText");
            var from = q.QueryDate("fromDate") ?? DateTime.MinValue;
            var to = q.QueryDate("toDate") ?? DateTime.MaxValue;
            return store.AccountInvoices(http.SessionOf().AccountId)
                .Where(i => (centres.Count == 0 || centres.Contains(i.CentreNumber)) && (statuses.Count == 0 || statuses.Contains(ShapesAccounts.PaymentStatus(i)))
                            && (string.IsNullOrEmpty(text) || i.Number.Contains(text, StringComparison.OrdinalIgnoreCase)) && i.IssueDate >= from && i.IssueDate <= to)
                .ToList();
        }

        private static string[] InvoiceLines(Store store, Invoice i)
        {
            var centre = store.Centre(i.CentreNumber);
            var account = store.Account(i.AccountId);
            return new[]
            {
                "Invoice " + i.Number, "Issued " + i.IssueDate.ToString("yyyy-MM-dd") + ", due " + i.DueDate.ToString("yyyy-MM-dd"),
                "Bill to: " + account?.Name, "From: " + centre?.Name,
                "Net " + ShapesAccounts.Money(i.AmountExTax, centre), "Tax " + ShapesAccounts.Money(i.Tax, centre),
                "Total " + ShapesAccounts.Money(i.AmountExTax + i.Tax, centre), "Paid " + ShapesAccounts.Money(i.AmountPaid, centre),
                "Due " + ShapesAccounts.Money(Store.Outstanding(i), centre)
            };
        }

        /// <summary>A card payment of invoices: with a known card it is settled now; with a new card it waits for the capture page.</summary>
        private static IResult Pay(Store store, HttpContext http, List<Invoice> invoices, JsonElement body)
        {
            var session = http.SessionOf();
            if (invoices.Count == 0)
            {
                return Serve.Error("Nothing is due.");
            }

            var payment = new PaymentRequest
            {
                Id = store.NextNumber(),
                AccountId = session.AccountId,
                InvoiceIds = invoices.Select(i => i.Id).ToList(),
                CentreNumber = invoices[0].CentreNumber,
                Amount = invoices.Sum(Store.Outstanding),
                MerchantReference = "PAY-" + store.NextNumber()
            };
            string hccUrl = null;
            if (body.Int("paymentCardId") is { } cardId)
            {
                var card = OwnCard(store, http, cardId.ToString());
                if (card == null)
                {
                    return Serve.Error("Unknown card.");
                }

                payment.CardId = card.Id;
                store.PaymentRequests.Add(payment);
                Settle(store, payment);
            }
            else
            {
                var newCard = body.Get("newPaymentCard") ?? default;
                var hcc = NewHcc(store, http, payment.CentreNumber, newCard.Bool("isSingleUseCard"), newCard.Str("returnUrl"), newCard.Get("billingAddressInfo") ?? default);
                hcc.PaymentRequestId = payment.Id;
                payment.MerchantReference = hcc.MerchantReference;
                store.PaymentRequests.Add(payment);
                hccUrl = Serve.BaseUrl(http.Request) + "/hcc/" + hcc.Id;
            }

            return Results.Json(invoices.Select(i =>
            {
                var shape = (object)ShapesAccounts.PaymentResponse(payment, i, null);
                var node = JsonSerializer.SerializeToNode(shape, Store.Json).AsObject();
                node["hccUrl"] = hccUrl;
                return node;
            }).ToList());
        }

        /// <summary>Takes the payment when a test queued an approval (it pays the invoices, oldest first); otherwise it stays pending.</summary>
        private static void Settle(Store store, PaymentRequest payment)
        {
            if (payment.Status != "Pending" || store.PaymentApprovalsQueued <= 0)
            {
                return;
            }

            store.PaymentApprovalsQueued--;
            payment.Status = "Success";
            store.ApplyPayment(store.Invoices.Where(i => payment.InvoiceIds.Contains(i.Id)), payment.Amount);
        }

        // The hosted page's capture: checks the card, keeps it on the session (paying the session's payment, if any) and returns to the app.
        private static IResult Capture(Store store, HccSession hcc, Func<string, string> field)
        {
            var number = new string((field("cardNumber") ?? string.Empty).Where(char.IsDigit).ToArray());
            if (!int.TryParse(field("expiryMonth"), out var month) || !int.TryParse(field("expiryYear"), out var year) || month < 1 || month > 12
                || !Luhn(number) || string.IsNullOrWhiteSpace(field("cardHolder")))
            {
                return Results.Content("<!DOCTYPE html><html><body><p>The card details are not valid.</p></body></html>", "text/html", statusCode: StatusCodes.Status400BadRequest);
            }

            hcc.Captured = true;
            hcc.Holder = field("cardHolder");
            hcc.Last4 = number[^4..];
            hcc.CardTypeId = number[0] == '4' ? 1 : number[0] == '5' ? 2 : number[0] == '3' ? 3 : 1;
            hcc.Expiry = new DateTime(year < 100 ? 2000 + year : year, month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(1).AddDays(-1);
            if (hcc.PaymentRequestId != null)
            {
                // A payment with a new card: the captured card pays it (taken only if a test queued an approval).
                var card = AddCard(store, hcc, hcc.IsSingleUse, false);
                var payment = store.PaymentRequests.First(p => p.Id == hcc.PaymentRequestId);
                payment.CardId = card.Id;
                Settle(store, payment);
            }

            return string.IsNullOrEmpty(hcc.ReturnUrl)
                ? Results.Content("<!DOCTYPE html><html><body><p>Card captured.</p></body></html>", "text/html")
                : Results.Redirect(hcc.ReturnUrl + (hcc.ReturnUrl.Contains('?') ? "&" : "?") + "transactionId=" + hcc.TransactionId);
        }

        private static HccSession NewHcc(Store store, HttpContext http, int? centreNumber, bool singleUse, string returnUrl, JsonElement billing)
        {
            var session = http.SessionOf();
            var hcc = new HccSession
            {
                Id = Store.NewId(16),
                TransactionId = store.NextNumber(),
                MerchantReference = "HCC-" + store.NextNumber(),
                AccountId = session.AccountId,
                ContactId = session.ContactId,
                CentreNumber = centreNumber,
                IsSingleUse = singleUse,
                ReturnUrl = returnUrl,
                BillingAddress = billing.ValueKind == JsonValueKind.Object ? billing.Address("billingAddress") : null,
                BillingPhone = billing.ValueKind == JsonValueKind.Object ? billing.Phone("phoneNumber") : null
            };
            store.HccSessions[hcc.Id] = hcc;
            return hcc;
        }

        private static PaymentCard AddCard(Store store, HccSession hcc, bool singleUse, bool company)
        {
            var contact = store.Contact(hcc.ContactId);
            var card = new PaymentCard
            {
                Id = store.NextNumber().ToString(),
                AccountId = hcc.AccountId,
                ContactId = hcc.ContactId,
                CardTypeId = hcc.CardTypeId,
                CardTypeName = (string)store.CardTypes.FirstOrDefault(t => (int)t["id"] == hcc.CardTypeId)?["name"],
                Last4 = hcc.Last4,
                Holder = hcc.Holder,
                Email = contact?.Email,
                Expiry = hcc.Expiry,
                CreateDate = DateTime.UtcNow,
                IsCompanyCard = company,
                IsSingleUse = singleUse,
                PaymentProviderId = 1,
                BillingAddress = hcc.BillingAddress,
                BillingPhone = hcc.BillingPhone
            };
            card.IsPrimary = !singleUse && !store.PaymentCards.Any(c => !c.IsSingleUse && c.IsCompanyCard == company && (company ? c.AccountId == card.AccountId : c.ContactId == card.ContactId));
            store.PaymentCards.Add(card);
            hcc.CardId = card.Id;
            return card;
        }

        private static void MakePrimary(Store store, PaymentCard card)
        {
            foreach (var other in store.PaymentCards.Where(c => c.IsCompanyCard == card.IsCompanyCard && (card.IsCompanyCard ? c.AccountId == card.AccountId : c.ContactId == card.ContactId)))
            {
                other.IsPrimary = other == card;
            }
        }

        /// <summary>A card of the account (company) or of the user (personal).</summary>
        private static PaymentCard OwnCard(Store store, HttpContext http, string id)
        {
            var session = http.SessionOf();
            return store.PaymentCards.FirstOrDefault(c => c.Id == id && c.AccountId == session.AccountId && (c.IsCompanyCard || c.ContactId == session.ContactId));
        }

        private static object Method(Store store, string type, string id) => type switch
        {
            "PaymentCard" => store.PaymentCards.FirstOrDefault(c => c.Id == id) is { } card ? ShapesAccounts.PaymentMethod(store, card, null) : null,
            "DirectDebit" => store.DirectDebitMandates.FirstOrDefault(m => m.Id.ToString() == id) is { } mandate ? ShapesAccounts.PaymentMethod(store, null, mandate) : null,
            _ => null
        };

        private static List<object> DirectDebitCentres(Store store, HttpContext http, string countryIsoCode)
        {
            var session = http.SessionOf();
            var account = store.Account(session.AccountId);
            return account.Centres.Select(store.Centre).Where(c => c != null && store.DirectDebitCountries.ContainsKey(c.Address?.CountryIsoCode ?? string.Empty))
                .Where(c => countryIsoCode == null || string.Equals(c.Address?.CountryIsoCode, countryIsoCode, StringComparison.OrdinalIgnoreCase))
                .Select(c =>
                {
                    var country = store.DirectDebitCountries[c.Address.CountryIsoCode];
                    var centre = new
                    {
                        accountId = account.Id,
                        customerType = account.PrimaryFinancialAccount?.CustomerType,
                        customerTypeDescription = account.PrimaryFinancialAccount?.CustomerType,
                        centreNumber = c.CentreNumber,
                        centreName = c.Name,
                        accountName = account.Name,
                        brand = c.Brand,
                        language = c.Language,
                        address = c.Address,
                        accountAddress = account.BillingAddress,
                        directDebitType = (string)country["type"],
                        creditorName = (string)country["creditorName"],
                        creditorId = (string)country["creditorId"],
                        financialAccountId = account.PrimaryFinancialAccount?.Id
                    };
                    var node = JsonSerializer.SerializeToNode(centre, Store.Json).AsObject();
                    node["contactId"] = session.ContactId;
                    node["centres"] = new JsonArray(JsonSerializer.SerializeToNode(centre, Store.Json));
                    return (object)node;
                }).ToList();
        }

        /// <summary>A new pending mandate from DirectDebitMandateDto (or an uploaded form); null when the centre has no direct debit.</summary>
        private static DirectDebitMandate NewMandate(Store store, HttpContext http, int centreNumber, JsonElement d, string file)
        {
            var session = http.SessionOf();
            var centre = store.Centre(centreNumber);
            var account = store.Account(session.AccountId);
            if (centre == null || !account.Centres.Contains(centreNumber) || !store.DirectDebitCountries.TryGetValue(centre.Address?.CountryIsoCode ?? string.Empty, out var country))
            {
                return null;
            }

            var has = d.ValueKind == JsonValueKind.Object;
            var mandate = new DirectDebitMandate
            {
                Id = store.NextNumber(),
                AccountId = account.Id,
                CentreNumber = centreNumber,
                CountryIsoCode = centre.Address.CountryIsoCode,
                Type = (string)country["type"],
                CustomerName = (has ? d.Str("customerName") : null) ?? account.Name,
                BankName = has ? d.Str("bankName") : null,
                BankAccountName = has ? d.Str("bankAccountName") : null,
                BankAccountNumber = has ? d.Str("bankAccountNumber") : null,
                BankSortCode = has ? d.Str("bankSortCode") : null,
                Iban = has ? d.Str("iban") : null,
                SwiftCode = has ? d.Str("swiftCode") : null,
                SignerName = has ? d.Str("nameOfPersonSigning") : null,
                SignerPosition = has ? d.Str("positionOfPersonSigning") : null,
                MandateDate = DateTime.UtcNow,
                PaymentStartDate = has ? d.Date("paymentStartDate") : null,
                IsPaperless = has && d.Bool("isPaperless"),
                IsPending = true,
                UploadedFile = file
            };
            mandate.MandateReference = (has ? d.Str("mandateReference") : null) ?? (string)country["creditorId"] + "-" + mandate.Id;
            store.DirectDebitMandates.Add(mandate);
            return mandate;
        }

        private static object Mandate(DirectDebitMandate m) => new
        {
            directDebitMandateId = m.Id,
            customerName = m.CustomerName,
            mandateDate = m.MandateDate,
            bankSortCode = m.BankSortCode,
            bankCode = m.BankSortCode,
            bankName = m.BankName,
            bankAccountNumber = ShapesAccounts.Mask(m.BankAccountNumber),
            bankAccountName = m.BankAccountName,
            bankBranchCode = (string)null,
            iban = ShapesAccounts.Mask(m.Iban),
            swiftCode = m.SwiftCode,
            mandateReference = m.MandateReference,
            nameOfPersonSigning = m.SignerName,
            positionOfPersonSigning = m.SignerPosition,
            paymentStartDate = m.PaymentStartDate,
            isPaperless = m.IsPaperless
        };

        private static bool Luhn(string digits)
        {
            if (digits.Length < 12 || digits.Length > 19)
            {
                return false;
            }

            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
            {
                var n = digits[digits.Length - 1 - i] - '0';
                sum += i % 2 == 1 ? (n * 2 > 9 ? n * 2 - 9 : n * 2) : n;
            }

            return sum % 10 == 0;
        }

        private static bool IbanValid(string iban)
        {
            iban = iban.Replace(" ", string.Empty).ToUpperInvariant();
            if (iban.Length < 15 || !iban.All(char.IsLetterOrDigit))
            {
                return false;
            }

            var remainder = 0;
            foreach (var ch in iban[4..] + iban[..4])
            {
                var value = char.IsDigit(ch) ? (ch - '0').ToString() : (ch - 'A' + 10).ToString();
                foreach (var digit in value)
                {
                    remainder = (remainder * 10 + digit - '0') % 97;
                }
            }

            return remainder == 1;
        }

        /// <summary>The account's documents: the filed ones and one per invoice.</summary>
        private static IEnumerable<AccountDocument> Documents(Store store, string accountId) =>
            store.AccountDocuments.Where(d => d.AccountId == accountId)
                .Concat(store.AccountInvoices(accountId).Select(i => new AccountDocument
                {
                    Id = "invoice-" + i.Id,
                    AccountId = accountId,
                    CentreNumber = i.CentreNumber,
                    DocumentType = "InvoiceAndPayment",
                    DocumentName = "Invoice " + i.Number,
                    Description = "Invoice issued " + i.IssueDate.ToString("yyyy-MM-dd"),
                    DateCreated = i.IssueDate
                }));

        private static bool IsActive(Agreement a) =>
            a.EndDate > DateTime.UtcNow && (a.TerminationDate == null || a.TerminationDate > DateTime.UtcNow);

        private static bool Terminable(Agreement a) => IsActive(a) && a.NoticedOn == null;

        /// <summary>The account's products at locationId of productTypeId (query), filtered by isTerminable/isActive.</summary>
        private static List<object> Products(Store store, HttpContext http, out Centre centre, out int typeId)
        {
            var q = http.Request;
            centre = store.Centre(q.QueryInt(0, "locationId"));
            var type = q.QueryInt(0, "productTypeId");
            typeId = type;
            var terminable = q.QueryBool("isTerminable");
            var active = q.QueryBool("isActive");
            var number = centre?.CentreNumber;
            return store.Agreements.Where(a => a.AccountId == http.SessionOf().AccountId && a.CentreNumber == number && (type == 0 || a.ProductTypeId == type)
                                               && (terminable == null || Terminable(a) == terminable) && (active == null || IsActive(a) == active))
                .OrderBy(a => a.StartDate).Select(a => Product(store, a)).ToList();
        }

        private static Dictionary<string, object> ProductResponse(Store store, HttpContext http, Centre centre, int typeId, List<object> products) => new()
        {
            ["accountId"] = http.SessionOf().AccountId,
            ["productTypeId"] = typeId,
            ["productType"] = ShapesAccounts.ProductTypeName(typeId),
            ["centerInfo"] = Shapes.Centre(store, centre),
            ["hasRetainer"] = store.DepositBalances.Any(d => d.AccountId == http.SessionOf().AccountId && d.CentreNumber == centre.CentreNumber && d.HasRetainer),
            ["products"] = products,
            ["totalCount"] = products.Count
        };

        /// <summary>ProductDto (ProductsAndServices) for an agreement; the id goes as digits.</summary>
        private static object Product(Store store, Agreement a)
        {
            var centre = store.Centre(a.CentreNumber);
            var contact = store.Contact(a.ContactId);
            var tax = Math.Round(a.MonthlyPrice * (centre?.TaxRate ?? 0), 2);
            return new
            {
                bookingId = Store.Num(a.Id),
                startDate = a.StartDate,
                endDate = a.TerminationDate ?? a.EndDate,
                renewalStartDate = a.IsMonthToMonth ? (DateTime?)a.EndDate : null,
                renewalEndDate = (DateTime?)null,
                bookingIsTerminable = Terminable(a),
                contactSummary = contact == null ? null : new { id = contact.Id, firstName = contact.FirstName, lastName = contact.LastName },
                priceInfo = new
                {
                    invoiceFrequency = 1,
                    amountExTax = a.MonthlyPrice,
                    tax = (double)tax,
                    totalPrice = (double)(a.MonthlyPrice + tax),
                    totalDiscount = 0.0,
                    unit = new { id = 3, name = "Month" },
                    unitPrice = (double)a.MonthlyPrice,
                    unitDiscount = 0.0,
                    currency = centre?.Currency
                },
                inventoryName = a.InventoryName,
                productTypeId = a.ProductTypeId,
                agreementTypeId = a.IsMonthToMonth ? 1000 : 12,
                isMonthToMonthAgreement = a.IsMonthToMonth,
                virtualOfficeTypeId = a.ProductTypeId == 10000 ? 1 : (int?)null,
                centreNumber = a.CentreNumber,
                isActive = IsActive(a),
                isTerminated = a.TerminationDate != null,
                terminationReason = a.TerminationReason,
                noticedOn = a.NoticedOn,
                noticeReason = a.NoticedOn == null ? null : a.TerminationReason,
                originalContractEndedOn = a.TerminationDate == null ? (DateTime?)null : a.EndDate,
                officeInventoryReleasedOn = a.TerminationDate,
                officeFeesEndedOn = a.TerminationDate,
                servicesEndedOn = a.TerminationDate,
                renewalInfo = (object)null,
                // The renewal status names that mean "hot desk ends" and "central agreement ends"; the app compares renewalInfo's status with them.
                termConfigurationType = new { hotDesksStatusEnd = "HotDesksEnd", centralStatusEnd = "CentralEnd" },
                voSale = (object)null,
                voSaleStatus = "NotEligible"
            };
        }

        /// <summary>ServiceDto (ProductsAndServices).</summary>
        private static object Service(Store store, ServiceSale s)
        {
            var centre = store.Centre(s.CentreNumber);
            var contact = store.Contact(s.ContactId);
            object Money(decimal amount) => new { amount, currency = centre?.Currency };
            return new
            {
                id = s.Id,
                endDate = s.EndDate,
                startDate = s.StartDate,
                serviceCategoryId = s.CategoryId,
                serviceCategoryName = s.CategoryName,
                serviceId = s.ServiceId,
                serviceName = s.ServiceName,
                unitName = s.UnitName,
                contactId = s.ContactId,
                quantity = s.Quantity,
                duration = Math.Max(1, (int)Math.Round((s.EndDate - s.StartDate).TotalDays / 30)),
                isRecurring = s.IsRecurring,
                unitPriceExTax = Money(s.UnitPrice),
                totalPriceExTax = Money(s.UnitPrice * (decimal)s.Quantity),
                contactName = contact == null ? null : contact.FirstName + " " + contact.LastName,
                isDirectSale = true,
                canDelete = !s.IsDeleted && s.EndDate > DateTime.UtcNow,
                oneOffCharge = (object)null,
                isDeleted = s.IsDeleted,
                canEdit = false,
                maxEndDate = s.EndDate,
                maxStartDate = s.StartDate,
                minEndDate = s.StartDate,
                minStartDate = s.StartDate,
                defaultContractEndDate = s.EndDate,
                bookingId = (int?)null,
                renewalStartDate = (DateTime?)null,
                isMonthToMonthAgreement = s.IsRecurring,
                isActive = !s.IsDeleted && s.EndDate > DateTime.UtcNow,
                isTerminated = s.IsDeleted,
                terminationReason = s.IsDeleted ? "Cancelled by the customer" : null,
                noticedOn = (DateTime?)null,
                noticeReason = (string)null,
                originalContractEndedOn = (DateTime?)null,
                officeInventoryReleasedOn = (DateTime?)null,
                officeFeesEndedOn = (DateTime?)null,
                servicesEndedOn = (DateTime?)null,
                endSaleTypeId = s.IsDeleted ? "Termination" : "NewSale"
            };
        }

        /// <summary>Cancelled services end at the end of this month.</summary>
        private static IResult EndSales(List<ServiceSale> sales)
        {
            var endOfMonth = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(1).AddDays(-1);
            foreach (var sale in sales)
            {
                sale.IsDeleted = true;
                sale.EndDate = sale.EndDate < endOfMonth ? sale.EndDate : endOfMonth;
            }

            return Results.NoContent();
        }

        private static List<object> Configurable(Store store, string accountId, bool cca, bool mfa)
        {
            var account = store.Account(accountId);
            return account.Centres.Select(store.Centre).Where(c => c != null).Select(c =>
                {
                    var services = new List<object>();
                    var callAnswering = store.CcaConfigurations.Count(x => (int)x["centreNumber"] == c.CentreNumber);
                    var forwarding = account.MailForwardingCentres.Contains(c.CentreNumber) ? store.MfaConfigurations.Count(x => (int)x["centreNumber"] == c.CentreNumber) : 0;
                    if (cca && callAnswering > 0)
                    {
                        services.Add(new { name = "Call answering", configurableServiceType = "CCA", count = (double)callAnswering, description = "Calls answered in your company's name" });
                    }

                    if (mfa && forwarding > 0)
                    {
                        services.Add(new { name = "Mail forwarding", configurableServiceType = "MFA", count = (double)forwarding, description = "Mail sent on to your address" });
                    }

                    return (Centre: c, Services: services);
                })
                .Where(x => x.Services.Count > 0)
                .GroupBy(x => x.Centre.Address?.CountryIsoCode)
                .Select(g => (object)new
                {
                    isoCodeThreeLetter = g.Key,
                    name = ShapesAccounts.CountryName(store, g.Key),
                    configurableServiceCentres = g.Select(x => new { name = x.Centre.Name, centreNumber = x.Centre.CentreNumber, configurableServices = x.Services }).ToList()
                }).ToList();
        }

        /// <summary>The account's call logs filtered by SearchCallLogsRequestDto as query, sorted by start (newest first unless Asc).</summary>
        private static List<JsonObject> CallLogs(Store store, HttpContext http)
        {
            var q = http.Request;
            var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
            var sale = q.Query("saleConfigurationId");
            var from = q.QueryDate("fromDate") ?? DateTime.MinValue;
            var to = q.QueryDate("toDate") ?? DateTime.MaxValue;
            bool Has(JsonNode node, string text) => string.IsNullOrEmpty(text) || (node?.ToJsonString() ?? string.Empty).Contains(text, StringComparison.OrdinalIgnoreCase);
            var found = store.CallLogs.Where(l => store.CcaConfigurations.Any(c => (string)c["id"] == (string)l["saleConfigurationId"] && centres.Contains((int)c["centreNumber"])))
                .Where(l => string.IsNullOrEmpty(sale) || (string)l["saleConfigurationId"] == sale)
                .Where(l => DateTime.TryParse((string)l["startDate"], null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var start) && start >= from && start <= to)
                .Where(l => Has(l["caller"]?["name"], q.Query("callerName")) && Has(l["contact"]?["firstName"], q.Query("contactFirstName"))
                                                                             && Has(l["contact"]?["lastName"], q.Query("contactLastName")) && Has(l, q.Query("searchText")));
            var ascending = Enum(q.Query("sortDirection"), new[] { "Asc", "Desc" }, new[] { 1, 2 }) == "Asc";
            return (ascending ? found.OrderBy(l => (string)l["startDate"]) : found.OrderByDescending(l => (string)l["startDate"])).ToList();
        }
    }
}
