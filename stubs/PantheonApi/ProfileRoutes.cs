// Stand-in for the app's REST backend: quick access (door key, memberships, virtual offices, printing PIN, internet code, partner offers, access card),
// network devices and usage, the profile (details, e-mail, password, security, call divert), help, issues, policies and settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using QRCoder;

namespace PantheonApi
{
    public static class ProfileRoutes
    {
        private static readonly string[] DivertTypes = { "NotDefined", "Internal", "Home", "Mobile", "Other", "Emergency", "VoiceMail" };
        private static readonly string[] VerificationMethods = { "Email", "Phone", "SocialProvider" };

        public static void Map(WebApplication app, RouteGroupBuilder authed)
        {
            MapQuickAccess(authed);
            MapNetworkDevices(authed);
            MapProfile(app, authed);
            MapHelp(app, authed);
        }

        // Quick access: the phone's mobile key, memberships and usage, QR codes, the printer PIN, internet codes and access, partner offers, the access card.
        private static void MapQuickAccess(RouteGroupBuilder authed)
        {
            // DeviceInfoDto → MobileKeyInfoDto: a key for this phone (a known device keeps its id) while the user holds a live membership or a product.
            authed.MapPost("/LockProvider/mobile-key", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                if (string.IsNullOrEmpty(body.Str("publicKey")))
                {
                    return Serve.Error("The device's public key is needed.");
                }

                if (!HasAccess(store, session))
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                var key = store.MobileKeys.FirstOrDefault(k => k.ContactId == session.ContactId && (k.DeviceId == body.Int("deviceId") || k.PublicKey == body.Str("publicKey")));
                if (key == null)
                {
                    store.MobileKeys.Add(key = new MobileKey { DeviceId = store.NextNumber(), ContactId = session.ContactId });
                }

                key.PublicKey = body.Str("publicKey");
                key.Os = body.Str("os");
                key.Model = body.Str("model");
                key.Name = body.Str("name");
                key.Key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
                key.IssuedUtc = DateTime.UtcNow;
                return Results.Json(new { mobileKey = key.Key, deviceId = key.DeviceId });
            }));

            authed.MapGet("/contacts/my/memberships", (HttpContext http, Store store) => Serve.Json(store, () =>
                store.Memberships.Where(m => m.ContactId == http.SessionOf().ContactId).Select(m => ShapesAccounts.Membership(store, m)).ToList()));

            authed.MapGet("/memberships/my/monthly-usage", (HttpContext http, Store store) => Serve.Json(store, () => Usage(store, http)));
            authed.MapGet("/benefits/virtualOffices/usage", (HttpContext http, Store store) => Serve.Json(store, () => Usage(store, http)));

            // A PNG of the text's QR code (the app reads the bytes as they come).
            authed.MapGet("/qrCode/{content}", (string content) =>
            {
                using var generator = new QRCodeGenerator();
                using var data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.Q);
                return Results.File(new PngByteQRCode(data).GetGraphic(10), "image/png");
            });

            authed.MapGet("/printer-pin", (HttpContext http, Store store) => Serve.Json(store, () =>
                new { pin = store.PrinterPins.GetValueOrDefault(http.SessionOf().ContactId) }));

            authed.MapGet("/printer-pin/generate", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var pin = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6", CultureInfo.InvariantCulture);
                store.PrinterPins[http.SessionOf().ContactId] = pin;
                return new { pin };
            }));

            // OneTimePasswordResponseDto: a fresh eight-character internet code, valid for a day.
            authed.MapGet("/otp", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                if (!HasAccess(store, session))
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
                var password = new string(Enumerable.Range(0, 8).Select(_ => letters[RandomNumberGenerator.GetInt32(letters.Length)]).ToArray());
                store.Otps[session.ContactId] = (password, DateTime.UtcNow.AddDays(1));
                return Results.Json(new { password, validUntil = store.Otps[session.ContactId].ValidUntil });
            }));

            authed.MapGet("/benefits/internetAccessEntitlement", (HttpContext http, Store store) =>
                Serve.Json(store, () => new { isEntitleToInternet = HasAccess(store, http.SessionOf()) }));

            authed.MapGet("/partner-offers/{countryThreeLetterCode}", (string countryThreeLetterCode, Store store) => Serve.Json(store, () =>
                store.PartnerOffers.Where(o => string.Equals((string)o["countryIsoCode"], countryThreeLetterCode, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(o => (int)o["order"]).ToList()));

            // AccessCardDto of the user; activating replaces the card in use, deactivating (a lost card) needs its number.
            authed.MapGet("/AccessCard", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var card = store.AccessCards.FirstOrDefault(c => c.ContactId == http.SessionOf().ContactId);
                return card == null ? null : new { accessCardNumber = card.Number, oldAccessCardNumber = card.OldNumber, status = card.Status };
            }));

            authed.MapPost("/AccessCard", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var number = body.Str("accessCardNumber") ?? string.Empty;
                var pattern = store.UiConfiguration.AccessCardNumberRegex;
                if (!string.IsNullOrEmpty(pattern) && !Regex.IsMatch(number, pattern) || number.Length == 0)
                {
                    return Serve.Error("The card number is not valid.");
                }

                if (store.AccessCards.Any(c => c.Number == number && c.ContactId != http.SessionOf().ContactId))
                {
                    return Serve.Error("The card is in use.", StatusCodes.Status409Conflict);
                }

                var card = store.AccessCards.FirstOrDefault(c => c.ContactId == http.SessionOf().ContactId);
                if (card == null)
                {
                    store.AccessCards.Add(card = new AccessCard { ContactId = http.SessionOf().ContactId });
                }

                if (card.Number != null && card.Number != number)
                {
                    card.OldNumber = card.Number;
                }

                card.Number = number;
                card.Status = "Active";
                return Results.NoContent();
            }));

            authed.MapDelete("/AccessCard", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var card = store.AccessCards.FirstOrDefault(c => c.ContactId == http.SessionOf().ContactId && c.Number == body.Str("accessCardNumber"));
                if (card == null)
                {
                    return Results.NotFound();
                }

                card.OldNumber = card.Number;
                card.Number = null;
                card.Status = "Inactive";
                return Results.NoContent();
            }));
        }

        // Network devices, priority internet credentials, usage reports.
        private static void MapNetworkDevices(RouteGroupBuilder authed)
        {
            // NetworkDevicesRequestDto as query, X-Continuation = next page; admins see the account's devices, others their own.
            authed.MapGet("/networkdevices", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var q = http.Request;
                var contactId = q.Query("contactId");
                var mac = q.Query("macAddress");
                var list = Devices(store, http).Where(d => (string.IsNullOrEmpty(contactId) || d.ContactId == contactId)
                                                           && (string.IsNullOrEmpty(mac) || d.MacAddress.Contains(mac, StringComparison.OrdinalIgnoreCase)));
                Func<NetworkDevice, string> key = (q.Query("sortBy") ?? string.Empty).ToLowerInvariant() switch
                {
                    "macaddress" => d => d.MacAddress,
                    "contactname" => d => store.Contact(d.ContactId)?.LastName,
                    _ => d => d.DeviceName
                };
                var all = (string.Equals(q.Query("sortDirection"), "Desc", StringComparison.OrdinalIgnoreCase) ? list.OrderByDescending(key) : list.OrderBy(key))
                    .Select(d => ShapesAccounts.NetworkDevice(store, d)).ToList();
                var page = int.TryParse(q.Headers["X-Continuation"], out var p) ? p : q.QueryInt(1, "page");
                return Shapes.Paged(all, page, q.QueryInt(20, "pageSize"));
            }));

            authed.MapGet("/NetworkDevices/{id}", (string id, HttpContext http, Store store) => Serve.Do(store, () =>
                Devices(store, http).FirstOrDefault(d => d.Id == id) is { } device ? Results.Json(ShapesAccounts.NetworkDevice(store, device)) : Results.NotFound()));

            authed.MapPost("/NetworkDevices", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contact = store.Contacts.FirstOrDefault(c => c.Id == (body.Str("contactId") ?? http.SessionOf().ContactId) && c.AccountId == http.SessionOf().AccountId);
                var error = CheckDevice(store, contact, body.Str("macAddress"), null);
                if (error != null)
                {
                    return error;
                }

                var device = new NetworkDevice { Id = store.NextNumber().ToString(), ContactId = contact.Id, DeviceName = body.Str("deviceName"), MacAddress = body.Str("macAddress").ToUpperInvariant() };
                store.NetworkDevices.Add(device);
                contact.HasNetworkDevices = true;
                return Results.Json(new { networkDeviceId = device.Id });
            }));

            authed.MapPut("/NetworkDevices/{id}", (string id, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var device = Devices(store, http).FirstOrDefault(d => d.Id == id);
                var contact = store.Contacts.FirstOrDefault(c => c.Id == (body.Str("contactId") ?? device?.ContactId) && c.AccountId == http.SessionOf().AccountId);
                if (device == null)
                {
                    return Results.NotFound();
                }

                var error = CheckDevice(store, contact, body.Str("macAddress") ?? device.MacAddress, device);
                if (error != null)
                {
                    return error;
                }

                device.MacAddress = (body.Str("macAddress") ?? device.MacAddress).ToUpperInvariant();
                device.DeviceName = body.Str("deviceName") ?? device.DeviceName;
                device.ContactId = contact.Id;
                RefreshDeviceFlags(store);
                return Results.NoContent();
            }));

            authed.MapPost("/networkdevices/bulkDelete", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var ids = body.Strs("deviceIds");
                var mine = Devices(store, http).Where(d => ids.Contains(d.Id)).ToList();
                store.NetworkDevices.RemoveAll(mine.Contains);
                RefreshDeviceFlags(store);
                return Results.Json(mine.Count > 0);
            }));

            authed.MapDelete("/NetworkDevices/delete/all", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contactId = http.Request.Query("contactId");
                var mine = Devices(store, http).Where(d => string.IsNullOrEmpty(contactId) || d.ContactId == contactId).ToList();
                store.NetworkDevices.RemoveAll(mine.Contains);
                RefreshDeviceFlags(store);
                return Results.NoContent();
            }));

            authed.MapGet("/accounts/my/network-configuration/pi-enabled", (HttpContext http, Store store) =>
                Serve.Json(store, () => new { isPiEnabled = store.PriorityInternetAccounts.Contains(http.SessionOf().AccountId) }));

            authed.MapGet("/accounts/my/network-configuration", (HttpContext http, Store store) => Serve.Do(store, () =>
                store.NetworkConfigurations.FirstOrDefault(c => c.AccountId == http.SessionOf().AccountId) is { } configuration
                    ? Results.Json(Configuration(configuration))
                    : Results.NoContent()));

            authed.MapGet("/accounts/my/network-configuration/username/availability", (HttpContext http, Store store) => Serve.Json(store, () =>
                new { isUsernameAvailable = UsernameFree(store, http.Request.Query("username"), http.SessionOf().AccountId) }));

            authed.MapPost("/accounts/my/network-configuration", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var accountId = http.SessionOf().AccountId;
                if (!store.PriorityInternetAccounts.Contains(accountId))
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                if (store.NetworkConfigurations.Any(c => c.AccountId == accountId))
                {
                    return Serve.Error("The account has credentials already.", StatusCodes.Status409Conflict);
                }

                var error = CheckCredentials(store, body.Str("username"), body.Str("password"), accountId);
                if (error != null)
                {
                    return error;
                }

                var configuration = new NetworkConfiguration
                {
                    Id = store.NextNumber().ToString(),
                    AccountId = accountId,
                    Username = body.Str("username"),
                    Password = body.Str("password"),
                    NetworkName = "PI-" + Regex.Replace(store.Account(accountId).Name, "[^A-Za-z0-9]", string.Empty),
                    TimeStamp = Stamp()
                };
                store.NetworkConfigurations.Add(configuration);
                return Results.Json(Configuration(configuration));
            }));

            authed.MapPut("/accounts/my/network-configuration", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var configuration = store.NetworkConfigurations.FirstOrDefault(c => c.AccountId == http.SessionOf().AccountId && c.Id == body.Str("id"));
                if (configuration == null)
                {
                    return Results.NotFound();
                }

                if (body.Str("timeStamp") != configuration.TimeStamp)
                {
                    return Serve.Error("The credentials were changed meanwhile.", StatusCodes.Status409Conflict);
                }

                var error = CheckCredentials(store, body.Str("username"), body.Str("password"), configuration.AccountId);
                if (error != null)
                {
                    return error;
                }

                configuration.Username = body.Str("username");
                configuration.Password = body.Str("password");
                configuration.TimeStamp = Stamp();
                return Results.Json(Configuration(configuration));
            }));

            // The months with traffic of the account's devices.
            authed.MapGet("/networkDevicesUsage/availablePeriods", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var macs = Devices(store, http).Select(d => d.MacAddress).ToList();
                return store.NetworkUsage.Where(u => macs.Contains(u.MacAddress)).Select(u => new DateTime(u.Hour.Year, u.Hour.Month, 1)).Distinct()
                    .OrderByDescending(d => d).Select(d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).ToList();
            }));

            // NetworkDeviceUsageRequestDto: "...All" reports take every device the user sees, the others the listed MAC addresses.
            foreach (var all in new[] { false, true })
            {
                var suffix = all ? "All" : string.Empty;
                authed.MapPost("/networkDevicesUsage/averageDaily" + suffix, ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Json(store, () =>
                {
                    var usage = UsageOf(store, http, body, all);
                    var days = Math.Max(1, usage.Select(u => u.Hour.Date).Distinct().Count());
                    var items = Enumerable.Range(0, 24).Select(h => new
                    {
                        hour = h,
                        incoming = Math.Round(usage.Where(u => u.Hour.Hour == h).Sum(u => u.IncomingMb) / days, 2),
                        outgoing = Math.Round(usage.Where(u => u.Hour.Hour == h).Sum(u => u.OutgoingMb) / days, 2)
                    }).ToList();
                    return Totals(usage, items);
                }));

                authed.MapPost("/networkDevicesUsage/daily" + suffix, ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Json(store, () =>
                {
                    var usage = UsageOf(store, http, body, all);
                    var items = usage.GroupBy(u => (u.MacAddress, u.Hour.Date)).OrderBy(g => g.Key.Date).Select(g => new
                    {
                        macAddress = g.Key.MacAddress,
                        date = g.Key.Date,
                        month = g.Key.Date.Month,
                        day = g.Key.Date.Day,
                        hourlyUsageData = g.GroupBy(u => u.Hour.Hour).Select(h => new
                        {
                            hour = h.Key,
                            isInCentreUsage = h.Any(u => !u.Roaming),
                            incomingUsageInMb = h.Sum(u => u.IncomingMb),
                            outgoingUsageInMb = h.Sum(u => u.OutgoingMb),
                            totalUsageInMb = h.Sum(u => u.IncomingMb + u.OutgoingMb)
                        }).ToList(),
                        isInCentreUsage = g.Any(u => !u.Roaming),
                        incomingUsageInMb = g.Sum(u => u.IncomingMb),
                        outgoingUsageInMb = g.Sum(u => u.OutgoingMb),
                        totalUsageInMb = g.Sum(u => u.IncomingMb + u.OutgoingMb)
                    }).ToList();
                    return Totals(usage, items);
                }));

                authed.MapPost("/networkDevicesUsage/runningTotal" + suffix, ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Json(store, () =>
                {
                    var usage = UsageOf(store, http, body, all);
                    var items = usage.GroupBy(u => u.MacAddress).Select(g =>
                    {
                        var total = 0.0;
                        return new
                        {
                            macAddress = g.Key,
                            data = g.GroupBy(u => u.Hour.Day).OrderBy(d => d.Key)
                                .Select(d => new { day = d.Key, value = Math.Round(total += d.Sum(u => u.IncomingMb + u.OutgoingMb), 2) }).ToList()
                        };
                    }).ToList();
                    return Totals(usage, items);
                }));

                authed.MapPost("/networkDevicesUsage/downloadCsvReport" + suffix, ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
                {
                    var usage = UsageOf(store, http, body, all);
                    var lines = new[] { ShapesAccounts.Csv("macAddress", "centre", "hour", "incomingMb", "outgoingMb", "roaming") }
                        .Concat(usage.OrderBy(u => u.Hour).Select(u => ShapesAccounts.Csv(u.MacAddress, u.CentreNumber, u.Hour.ToString("yyyy-MM-dd HH:00", CultureInfo.InvariantCulture), u.IncomingMb, u.OutgoingMb, u.Roaming)))
                        .ToArray();
                    return ShapesAccounts.File("network-usage-" + body.Int("year") + "-" + body.Int("month"), lines, false);
                }));
            }
        }

        // The profile, e-mail and password, security preferences, call divert, preferences.
        private static void MapProfile(WebApplication app, RouteGroupBuilder authed)
        {
            authed.MapGet("/contacts/my", (HttpContext http, Store store) => Serve.Do(store, () =>
                store.Contact(http.SessionOf().ContactId) is { } contact ? Results.Json(ShapesAccounts.Contact(store, contact)) : Results.NotFound()));

            // ContactDto: names, title, job title and phone of the user's contact; the profile's names follow.
            authed.MapPut("/Contacts/my", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var contact = store.Contact(session.ContactId);
                if (contact == null)
                {
                    return Results.NotFound();
                }

                if (string.IsNullOrWhiteSpace(body.Str("firstName")) || string.IsNullOrWhiteSpace(body.Str("lastName")))
                {
                    return Serve.Error("First and last name are needed.");
                }

                var user = store.UserOf(session);
                contact.FirstName = user.FirstName = body.Str("firstName");
                contact.LastName = user.LastName = body.Str("lastName");
                contact.Title = user.Title = body.Str("title") ?? contact.Title;
                store.ContactDetails[contact.Id] = new ContactDetails
                {
                    JobTitle = body.Str("jobTitle"),
                    PrimaryPhoneNumber = body.Phone("primaryPhoneNumber") ?? body.Arr("phoneNumbers").Select(p => new Phone { Type = p.Str("type"), CountryIsoCode = p.Str("countryIsoCode"), TelephoneNumber = p.Str("telephoneNumber") }).FirstOrDefault(),
                    PhoneNumbers = body.Arr("phoneNumbers").Select(p => new Phone { Type = p.Str("type"), CountryIsoCode = p.Str("countryIsoCode"), TelephoneNumber = p.Str("telephoneNumber") }).ToList()
                };
                return Results.Json(ShapesAccounts.Contact(store, contact));
            }));

            // ChangeEmailRequestDto: the password and the code e-mailed to the new address (POST /Registration/requestEmailVerification, signed in).
            authed.MapPost("/Profiles/changeEmail", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                var newEmail = body.Str("newEmail");
                if (!string.Equals(body.Str("oldEmail"), user.Email, StringComparison.OrdinalIgnoreCase) || (body.Str("password") != null && body.Str("password") != store.PasswordOf(user)))
                {
                    return Serve.Error("The e-mail address or password is wrong.");
                }

                if (string.IsNullOrEmpty(newEmail) || store.UserByEmail(newEmail) != null)
                {
                    return Serve.Error("The new e-mail address is in use.", StatusCodes.Status409Conflict);
                }

                if (!store.TakeEmailCode("ChangeEmail", newEmail, body.Str("verificationCode")))
                {
                    return Serve.Error("The verification code is wrong or expired.");
                }

                foreach (var contact in store.LinkedContacts(user))
                {
                    contact.Email = newEmail;
                }

                store.Mail(user.Email, "Your e-mail address was changed", "Your sign-in e-mail address is now " + newEmail + ".");
                user.Email = newEmail;
                return Results.NoContent();
            }));

            authed.MapPost("/Profiles/verifySignIn", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                return string.Equals(body.Str("email"), user.Email, StringComparison.OrdinalIgnoreCase) && body.Str("password") == store.PasswordOf(user)
                    ? Results.NoContent()
                    : Serve.Error("The e-mail address or password is wrong.");
            }));

            authed.MapPost("/Profiles/changePassword", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                if (!string.Equals(body.Str("email"), user.Email, StringComparison.OrdinalIgnoreCase) || body.Str("oldPassword") != store.PasswordOf(user))
                {
                    return Serve.Error("The current password is wrong.");
                }

                if (!store.PasswordFits(body.Str("newPassword")))
                {
                    return Serve.Error("The new password does not meet the password policy.");
                }

                store.Passwords[user.Id] = body.Str("newPassword");
                return Results.NoContent();
            }));

            // CentreBaseDto[] of the user's centres: the account's centres and its financial account's, the home centre, and the centres of the user's memberships, bookings and agreements.
            authed.MapGet("/Profiles/my/centres", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var session = http.SessionOf();
                var account = store.Account(session.AccountId);
                return (account?.Centres ?? new List<int>()).Append(account?.PrimaryFinancialAccount?.CentreNumber ?? 0).Append(store.Contact(session.ContactId)?.HomeCentre ?? 0)
                    .Concat(store.Memberships.Where(m => m.ContactId == session.ContactId).Select(m => m.CentreNumber))
                    .Concat(store.Bookings.Where(b => b.ContactId == session.ContactId).Select(b => b.CentreNumber))
                    .Concat(store.Agreements.Where(a => a.AccountId == session.AccountId).Select(a => a.CentreNumber))
                    .Distinct().Select(store.Centre).Where(c => c != null).OrderBy(c => c.Name).Select(ShapesAccounts.CentreBase).ToList();
            }));

            // The app profile (the sign-in) goes with its sessions; the company's contact record of the person stays.
            authed.MapDelete("/Profiles/my", (HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                store.Users.Remove(user);
                store.Passwords.Remove(user.Id);
                store.UserPasswords.Remove(user.Id);
                foreach (var session in store.Sessions.Values.Where(s => s.UserId == user.Id && !s.Ended).ToList())
                {
                    store.EndSession(session);
                }

                store.Mail(user.Email, "Your app profile was deleted", "Your app profile and sign-in were deleted.");
                return Results.Ok();
            }));

            authed.MapGet("/Profiles/my/security-preferences", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var user = store.UserOf(http.SessionOf());
                var s = store.SecurityOf(user);
                return new
                {
                    primaryEmail = user.Email,
                    phoneNumber = s.PhoneNumber,
                    recoveryEmail = s.RecoveryEmail,
                    preferredVerificationMethod = s.VerificationMethod,
                    firstLoggedInDate = s.FirstLoggedIn,
                    lastLoggedInDate = s.LastLoggedIn,
                    linkedSocialAccount = s.SocialProvider == null ? null : new { providerName = s.SocialProvider }
                };
            }));

            // ChangeVerificationMethodRequestDto: Phone needs a phone number, SocialProvider a linked account.
            authed.MapPut("/Profiles/security-preferences/verification-method", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var s = store.SecurityOf(store.UserOf(http.SessionOf()));
                var method = body.Enum("verificationMethod", VerificationMethods, new[] { 1, 2, 3 });
                if (!VerificationMethods.Contains(method) || (method == "Phone" && string.IsNullOrEmpty(s.PhoneNumber)) || (method == "SocialProvider" && s.SocialProvider == null))
                {
                    return Serve.Error("This verification method is not set up.");
                }

                s.VerificationMethod = method;
                return Results.NoContent();
            }));

            // The identity provider's page for changing an e-mail, the phone number or a linked account (a plain form here).
            authed.MapGet("/Profiles/security-preferences/{service}/external-url", (string service, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var id = Store.NewId();
                store.SecurityLinks[id] = (http.SessionOf().UserId, Wire.EnumOf(service, new[] { "UpdatePrimaryEmail", "UpdateSecondaryEmail", "UpdateTelephoneNumber", "LinkSocialProvider" }));
                return Results.Json(new { preferenceUrl = Serve.BaseUrl(http.Request) + "/identity/security/" + id });
            }));

            app.MapGet("/identity/security/{id}", (string id, Store store) => Serve.Do(store, () =>
                store.SecurityLinks.TryGetValue(id, out var link)
                    ? Results.Content("<!DOCTYPE html><html><body><h1>" + WebUtility.HtmlEncode(link.Service) + "</h1><form method=\"post\"><label>New value <input name=\"value\"></label>"
                                      + "<button type=\"submit\">Save</button></form></body></html>", "text/html")
                    : Results.NotFound()));

            app.MapPost("/identity/security/{id}", async (string id, HttpRequest request, Store store) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                return Serve.Do(store, () =>
                {
                    if (form == null || !store.SecurityLinks.Remove(id, out var link) || string.IsNullOrWhiteSpace(form["value"]))
                    {
                        return Results.BadRequest();
                    }

                    var user = store.User(link.UserId);
                    var s = store.SecurityOf(user);
                    string value = form["value"];
                    switch (link.Service)
                    {
                        case "UpdatePrimaryEmail": user.Email = value; break;
                        case "UpdateSecondaryEmail": s.RecoveryEmail = value; break;
                        case "UpdateTelephoneNumber": s.PhoneNumber = value; break;
                        default: s.SocialProvider = value; break;
                    }

                    return Results.Content("<!DOCTYPE html><html><body><p>Saved.</p></body></html>", "text/html");
                });
            }).DisableAntiforgery();

            authed.MapGet("/preferences/profile-preferences", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var session = http.SessionOf();
                return store.UserOf(session).Preferences.Select(p => new
                {
                    id = p.Id,
                    profileId = session.UserId,
                    contactId = session.ContactId,
                    preferenceSettingType = p.Type,
                    value = p.Value,
                    accountId = session.AccountId
                }).ToList();
            }));

            // PreferenceSettingDto[]: language and distance units; the language also becomes the session's.
            authed.MapPost("/preferences/update-preferences", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var user = store.UserOf(session);
                var result = AccountRoutes.UpdateMyPreferences(store, user, body);
                var lcid = user.Preferences.FirstOrDefault(p => p.Type == "Language")?.Value;
                var language = store.Languages.FirstOrDefault(l => l.Lcid.ToString() == lcid)?.CultureName;
                if (language != null)
                {
                    user.Locale = session.Locale = language;
                }

                return result;
            }));

            // Call divert (ICallDivertApi.cs): the user's extensions, where calls go, on or off per centre.
            authed.MapGet("/CallDivertTelephonySettings", (HttpContext http, Store store) => Serve.Json(store, () =>
                Diverts(store, http).Select(s => ShapesAccounts.CallDivert(store, s)).ToList()));

            // TelephonyCallDivertSettingsDto: the numbers and the chosen one for the centre.
            authed.MapPut("/CallDivertTelephonySettings", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var setting = Diverts(store, http).FirstOrDefault(s => s.CentreNumber == body.Int("centreNumber"));
                if (setting == null)
                {
                    return Results.NotFound();
                }

                var diverts = body.Arr("diverts").Select(d => new CallDivertNumber
                {
                    Type = d.Enum("type", DivertTypes),
                    CountryIsoCode = d.Str("countryIsoCode"),
                    TelephoneNumber = d.Str("telephoneNumber")
                }).ToList();
                if (diverts.Any(d => d.Type != "VoiceMail" && d.Type != "Internal" && !Regex.IsMatch(d.TelephoneNumber ?? string.Empty, store.UiConfiguration.PhoneRegex ?? ".+")))
                {
                    return Serve.Error("A phone number is not valid.");
                }

                setting.Diverts = diverts;
                setting.Selected = body.Enum("selected", DivertTypes) ?? setting.Selected;
                setting.IsActive = body.Get("isActive") == null ? setting.IsActive : body.Bool("isActive");
                return Results.NoContent();
            }));

            // CreateTelephonyAssignmentRequestDto: the extension and its PIN must match the phone system's.
            authed.MapPost("/CallDivertTelephonySettings", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var extension = store.TelephonyExtensions.FirstOrDefault(e => e.CentreNumber == body.Int("centreNumber") && e.Extension == body.Str("extension"));
                if (extension == null || extension.Pin != body.Str("pin"))
                {
                    return Serve.Error("The extension or PIN is wrong.");
                }

                if (store.CallDivertSettings.Any(s => s.CentreNumber == extension.CentreNumber && s.Extension == extension.Extension))
                {
                    return Serve.Error("The extension is taken.", StatusCodes.Status409Conflict);
                }

                store.CallDivertSettings.Add(new CallDivertSetting
                {
                    ContactId = session.ContactId,
                    CentreNumber = extension.CentreNumber,
                    Extension = extension.Extension,
                    IsVoicemailEnabled = extension.ExternalVoiceMailNumber != null,
                    VoicemailNumber = extension.ExternalVoiceMailNumber,
                    Selected = "Internal"
                });
                return Results.NoContent();
            }));

            authed.MapGet("/CallDivertTelephonySettings/assignments", (HttpContext http, Store store) => Serve.Json(store, () =>
                Diverts(store, http).Select(s =>
                {
                    var extension = store.TelephonyExtensions.FirstOrDefault(e => e.CentreNumber == s.CentreNumber && e.Extension == s.Extension);
                    return new
                    {
                        centreNumber = s.CentreNumber,
                        name = store.Centre(s.CentreNumber)?.Name,
                        extension = s.Extension,
                        isVoicemailEnabled = s.IsVoicemailEnabled,
                        voicemailSummary = new { newMessages = extension?.NewMessages, oldMessages = extension?.OldMessages, urgentMessages = extension?.UrgentMessages }
                    };
                }).ToList()));

            // TelephonyCallDivertCentreDto: the account's centres whose phone system offers call divert (extensions there), so divert can be set up.
            authed.MapGet("/CallDivertTelephonySettings/location", (HttpContext http, Store store) => Serve.Json(store, () =>
            {
                var centres = store.Account(http.SessionOf().AccountId)?.Centres ?? new List<int>();
                return store.TelephonyExtensions.Where(e => centres.Contains(e.CentreNumber)).GroupBy(e => e.CentreNumber).OrderBy(g => g.Key)
                    .Select(g => new { centreNumber = g.Key, name = store.Centre(g.Key)?.Name, isActive = true, externalVoiceMailNumber = g.First().ExternalVoiceMailNumber }).ToList();
            }));

            authed.MapPut("/CallDivertTelephonySettings/status", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var setting = Diverts(store, http).FirstOrDefault(s => s.CentreNumber == body.Int("centreNumber"));
                if (setting == null)
                {
                    return Results.NotFound();
                }

                if (body.Bool("isActive") && setting.Diverts.Count == 0)
                {
                    return Serve.Error("Add a number to divert to first.");
                }

                setting.IsActive = body.Bool("isActive");
                return Results.Json(Diverts(store, http).Select(s => ShapesAccounts.CallDivert(store, s)).ToList());
            }));

            // ValidatePhoneNumberDto → FormattedPhoneNumberDto: the national number; the app puts the country's dialling code before it when it saves.
            // A lookup: no token (the registering user has none yet).
            app.MapPost("/PhoneNumbers/format", ([FromBody] JsonElement body, Store store) => Serve.Json(store, () =>
            {
                var country = store.Countries.FirstOrDefault(c => string.Equals((string)c["isoCodeThreeLetter"], body.Str("countryIsoCode3"), StringComparison.OrdinalIgnoreCase));
                var original = body.Str("originalNumber") ?? string.Empty;
                var digits = new string(original.Where(char.IsDigit).ToArray());
                var code = new string(((string)country?["dialingCode"] ?? string.Empty).Where(char.IsDigit).ToArray());
                var national = original.TrimStart().StartsWith("+") && digits.StartsWith(code) ? digits[code.Length..] : digits.TrimStart('0');
                var valid = country != null && national.Length >= 6 && national.Length <= 12;
                return new { countryIsoCode2 = (string)country?["isoCodeTwoLetter"], formattedNumber = valid ? national : original, isValid = valid };
            }));

            // IPhoneNumbersApi.GetFormattedSalePhoneNumber → FormattedPhoneNumberDto: the country's sales number (purpose 7000, the only one).
            app.MapGet("/PhoneNumbers/{countryIsoCode}", (string countryIsoCode, Store store) => Serve.Do(store, () =>
                store.Countries.FirstOrDefault(c => string.Equals((string)c["isoCodeThreeLetter"], countryIsoCode, StringComparison.OrdinalIgnoreCase)) is JsonObject country
                    ? Results.Json(new { countryIsoCode2 = (string)country["isoCodeTwoLetter"], formattedNumber = (string)country["salesPhoneNumber"], isValid = true })
                    : Results.NotFound()));
        }

        // Help questions, raising a question, a suggestion, reporting an issue, policies.
        private static void MapHelp(WebApplication app, RouteGroupBuilder authed)
        {
            authed.MapGet("/help/questions", (Store store) => Serve.Json(store, () => new { questionNodes = store.HelpQuestions }));

            authed.MapGet("/help/questions/{questionId:int}/response-template", (int questionId, Store store) => Serve.Do(store, () =>
                FindQuestion(store.HelpQuestions, questionId)?["responseTemplate"] is JsonNode template ? Results.Json(template) : Results.NotFound()));

            // questionInfo (QuestionRequestDto) and attachments: kept, and e-mailed to the centre.
            authed.MapPost("/help/questions/raise", async (HttpContext http, Store store) =>
            {
                var form = await http.Request.ReadFormAsync();
                var question = form.FormJson("questionInfo");
                return Serve.Do(store, () =>
                {
                    if (question.ValueKind != JsonValueKind.Object || string.IsNullOrWhiteSpace(question.Str("comment")) || question.Get("categoryRequest") == null)
                    {
                        return Serve.Error("A category and a comment are needed.");
                    }

                    store.Submissions.Add(new Submission { Id = store.NextNumber().ToString(), Kind = "Question", ContactId = http.SessionOf().ContactId, Body = Wire.Node(question), Files = form.Files.Select(f => f.FileName).ToList(), CreatedUtc = DateTime.UtcNow });
                    store.Mail(store.Centre(question.Int("centreNumber") ?? 0)?.Email ?? "help@centres.example", "Question: " + question.Get("categoryRequest")?.Str("subCategory"), question.Str("comment"), attachments: form.Files.Select(f => f.FileName).ToList());
                    return Results.NoContent();
                });
            }).DisableAntiforgery();

            // A suggestion (FeedbackDto): kept with the others the user sent in.
            authed.MapPost("/help/feedback", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                if (string.IsNullOrWhiteSpace(body.Str("text")))
                {
                    return Serve.Error("A text is needed.");
                }

                store.Submissions.Add(new Submission { Id = store.NextNumber().ToString(), Kind = "Feedback", ContactId = http.SessionOf().ContactId, Body = Wire.Node(body), CreatedUtc = DateTime.UtcNow });
                return Results.NoContent();
            }));

            authed.MapGet("/feedback/categories", (Store store) => Serve.Json(store, () => store.FeedbackCategories));

            // issue (IssueDto) and attachments: the category pair must be a known one, at one of the account's centres; kept, and e-mailed to the centre.
            authed.MapPost("/issues", async (HttpContext http, Store store) =>
            {
                var form = await http.Request.ReadFormAsync();
                var issue = form.FormJson("issue");
                return Serve.Do(store, () =>
                {
                    var known = issue.ValueKind == JsonValueKind.Object && store.FeedbackCategories.Any(c =>
                        string.Equals((string)c["category"]?["typeId"], issue.Str("issueCategory"), StringComparison.OrdinalIgnoreCase)
                        && string.Equals((string)c["subCategory"]?["typeId"], issue.Str("issueSubcategory"), StringComparison.OrdinalIgnoreCase));
                    if (!known || string.IsNullOrWhiteSpace(issue.Str("messageText")) || store.Centre(issue.Int("centreNumber") ?? 0) == null)
                    {
                        return Serve.Error("A centre, a known category and a message are needed.");
                    }

                    store.Submissions.Add(new Submission { Id = store.NextNumber().ToString(), Kind = "Issue", ContactId = http.SessionOf().ContactId, Body = Wire.Node(issue), Files = form.Files.Select(f => f.FileName).ToList(), CreatedUtc = DateTime.UtcNow });
                    store.Mail(store.Centre(issue.Int("centreNumber").Value).Email, "Issue reported", issue.Str("messageText"), attachments: form.Files.Select(f => f.FileName).ToList());
                    return Results.NoContent();
                });
            }).DisableAntiforgery();

            // IPoliciesApi.HyphenatedRoutes: PolicyPageContentDto texts, signed in or not (the registration page opens them).
            foreach (var (route, key) in new[] { ("/policies/terms-and-conditions", "termsAndConditions"), ("/policies/privacy-policy", "privacy"), ("/policies/cookie-policy", "cookie") })
            {
                app.MapGet(route, (Store store) => Serve.Do(store, () => store.Policies.TryGetValue(key, out var policy) ? Results.Json(policy) : Results.NotFound()));
            }
        }

        /// <summary>A live membership, or a live office, desk or virtual office agreement of the account.</summary>
        private static bool HasAccess(Store store, Session session) =>
            store.ActiveMembershipsOf(session.ContactId).Any()
            || store.Agreements.Any(a => a.AccountId == session.AccountId && a.StartDate <= DateTime.UtcNow && a.EndDate > DateTime.UtcNow && (a.TerminationDate == null || a.TerminationDate > DateTime.UtcNow));

        private static object Usage(Store store, HttpContext http)
        {
            var used = ShapesAccounts.UsedThisMonth(store, http.SessionOf().ContactId);
            return new { coworking = used.Coworking, office = used.Office };
        }

        private static IEnumerable<NetworkDevice> Devices(Store store, HttpContext http)
        {
            var session = http.SessionOf();
            var admin = store.Contact(session.ContactId)?.IsAdmin ?? false;
            return store.NetworkDevices.Where(d => admin ? store.Contact(d.ContactId)?.AccountId == session.AccountId : d.ContactId == session.ContactId);
        }

        private static IResult CheckDevice(Store store, Contact contact, string mac, NetworkDevice self)
        {
            if (contact == null)
            {
                return Serve.Error("Unknown member.");
            }

            if (string.IsNullOrEmpty(mac) || !Regex.IsMatch(mac, store.UiConfiguration.MacAddressRegex ?? ".+"))
            {
                return Serve.Error("The MAC address is not valid.");
            }

            if (!string.IsNullOrEmpty(store.UiConfiguration.MacAddressNotRandomizedRegex) && !Regex.IsMatch(mac, store.UiConfiguration.MacAddressNotRandomizedRegex))
            {
                return Serve.Error("The MAC address is a randomized one; turn off the private address for this network.");
            }

            return store.NetworkDevices.Any(d => d != self && string.Equals(d.MacAddress, mac, StringComparison.OrdinalIgnoreCase))
                ? Serve.Error("The device is registered already.", StatusCodes.Status409Conflict)
                : null;
        }

        private static void RefreshDeviceFlags(Store store)
        {
            foreach (var contact in store.Contacts)
            {
                contact.HasNetworkDevices = store.NetworkDevices.Any(d => d.ContactId == contact.Id);
            }
        }

        private static object Configuration(NetworkConfiguration c) =>
            new { id = c.Id, username = c.Username, password = c.Password, networkName = c.NetworkName, timeStamp = c.TimeStamp };

        private static bool UsernameFree(Store store, string username, string accountId) =>
            !string.IsNullOrWhiteSpace(username) && !store.NetworkConfigurations.Any(c => c.AccountId != accountId && string.Equals(c.Username, username, StringComparison.OrdinalIgnoreCase));

        private static IResult CheckCredentials(Store store, string username, string password, string accountId)
        {
            if (!UsernameFree(store, username, accountId))
            {
                return Serve.Error("The user name is taken.", StatusCodes.Status409Conflict);
            }

            return password == null || password.Length < 8 ? Serve.Error("The password needs at least 8 characters.") : null;
        }

        private static string Stamp() => Convert.ToBase64String(BitConverter.GetBytes(DateTime.UtcNow.Ticks));

        /// <summary>Usage of the month asked, at the asked centres, of the asked devices (or all the user sees), roaming only when asked.</summary>
        private static List<NetworkUsage> UsageOf(Store store, HttpContext http, JsonElement body, bool all)
        {
            var visible = Devices(store, http).Select(d => d.MacAddress).ToList();
            var asked = body.Strs("macAddresses").Select(m => m.ToUpperInvariant()).ToList();
            var macs = all || asked.Count == 0 ? visible : visible.Intersect(asked).ToList();
            var centres = body.Arr("centres").Select(c => c.GetInt32()).ToList();
            var roaming = body.Bool("includingRoamingData");
            return store.NetworkUsage.Where(u => macs.Contains(u.MacAddress) && u.Hour.Year == body.Int("year") && u.Hour.Month == body.Int("month")
                                                 && (centres.Count == 0 || centres.Contains(u.CentreNumber)) && (roaming || !u.Roaming)).ToList();
        }

        private static Dictionary<string, object> Totals<T>(List<NetworkUsage> usage, List<T> items) => new()
        {
            ["downloaded"] = Math.Round(usage.Sum(u => u.IncomingMb), 2),
            ["uploaded"] = Math.Round(usage.Sum(u => u.OutgoingMb), 2),
            ["total"] = Math.Round(usage.Sum(u => u.IncomingMb + u.OutgoingMb), 2),
            ["items"] = items
        };

        private static IEnumerable<CallDivertSetting> Diverts(Store store, HttpContext http) =>
            store.CallDivertSettings.Where(s => s.ContactId == http.SessionOf().ContactId).OrderBy(s => s.CentreNumber);

        private static JsonObject FindQuestion(IEnumerable<JsonNode> nodes, int id)
        {
            foreach (var node in nodes.OfType<JsonObject>())
            {
                if ((int?)node["id"] == id)
                {
                    return node;
                }

                if (node["children"] is JsonArray children && FindQuestion(children, id) is { } found)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
