// Stand-in for the app's REST backend: the Team tab's jobs (members, export, invite, member detail, home centre, removal, admin rights, access requests, key contacts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace PantheonApi
{
    public static class TeamRoutes
    {
        private static readonly string[] RoleTypes = { "Primary", "InvoiceSecondary", "InvoiceAdditional", "InvoicePrimary", "AccountsPayable", "IT" };
        private static readonly int[] RoleTypeValues = { 1, 2, 3, 4, 5, 6 };

        public static void Map(WebApplication app, RouteGroupBuilder authed)
        {
            // The member list export (ContactSearchRequestDto as query), in the asked format (Excel and CSV as CSV, Pdf as PDF).
            authed.MapGet("/contacts/account/my/downloadContactsExport/{fileType}", (string fileType, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var members = Search(store, http);
                var pdf = string.Equals(fileType, "Pdf", StringComparison.OrdinalIgnoreCase) || fileType == "1";
                var lines = pdf
                    ? new[] { "Team of " + store.Account(http.SessionOf().AccountId)?.Name }
                        .Concat(members.Select(c => c.FirstName + " " + c.LastName + "  " + c.Email + "  " + store.Centre(c.HomeCentre)?.Name + (c.IsAdmin ? "  (admin)" : string.Empty))).ToArray()
                    : new[] { ShapesAccounts.Csv("firstName", "lastName", "email", "homeCentre", "isAdmin", "hasUserProfile") }
                        .Concat(members.Select(c => ShapesAccounts.Csv(c.FirstName, c.LastName, c.Email, store.Centre(c.HomeCentre)?.Name, c.IsAdmin, store.Users.Any(u => u.ContactId == c.Id)))).ToArray();
                return ShapesAccounts.File("team-members", lines, pdf);
            }));

            // Invites a member who has no app profile yet to link one; 409 when they have one or an invitation is open.
            authed.MapPost("/contacts/{contactId}/link", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contact = Member(store, http, contactId);
                if (contact == null)
                {
                    return Results.NotFound();
                }

                if (store.Users.Any(u => u.ContactId == contactId || string.Equals(u.Email, contact.Email, StringComparison.OrdinalIgnoreCase)) || OpenInvitation(store, contact.AccountId, contact.Email) != null)
                {
                    return Serve.Error("The member is linked or invited already.", StatusCodes.Status409Conflict);
                }

                Invite(store, http, contact, contact.IsAdmin);
                return Results.NoContent();
            }));

            // SendInvitationRequestDto → the invitee becomes a member of the account (without an app profile) and gets an e-mail.
            authed.MapPost("/invitations", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var email = body.Str("emailAddress");
                if (string.IsNullOrWhiteSpace(email) || string.IsNullOrWhiteSpace(body.Str("firstName")) || string.IsNullOrWhiteSpace(body.Str("lastName")))
                {
                    return Serve.Error("Name and e-mail address are needed.");
                }

                var contact = store.Contacts.FirstOrDefault(c => c.AccountId == session.AccountId && string.Equals(c.Email, email, StringComparison.OrdinalIgnoreCase));
                if (OpenInvitation(store, session.AccountId, email) != null || (contact != null && store.Users.Any(u => u.ContactId == contact.Id)))
                {
                    return Serve.Error("An invitation was sent to this e-mail address already.", StatusCodes.Status409Conflict);
                }

                var admin = body.Arr("centreRoles").Where(r => r.Bool("isAdmin")).Select(r => r.Int("centreNumber") ?? 0).ToList();
                contact ??= NewContact(store, session.AccountId, body.Str("salutation"), body.Str("firstName"), body.Str("lastName"), email, body.Int("homeCentreNumber"));
                SetAdmin(store, contact, admin);
                Invite(store, http, contact, admin.Count > 0);
                return Results.NoContent();
            }));

            authed.MapPost("/invitations/resend", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var invitation = OpenInvitation(store, http.SessionOf().AccountId, body.Str("emailAddress"));
                if (invitation == null)
                {
                    return Results.NotFound();
                }

                invitation.CreateDate = DateTime.UtcNow;
                store.Mail(invitation.Email, "Invitation to join " + store.Account(invitation.AccountId)?.Name, "You are invited again to join the team.", link: "pantheon://invitation?id=" + invitation.Id);
                return Results.NoContent();
            }));

            // ContactDto: a member without an invitation.
            authed.MapPost("/contacts", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var session = http.SessionOf();
                var email = body.Str("emailAddress");
                if (string.IsNullOrWhiteSpace(email) || string.IsNullOrWhiteSpace(body.Str("firstName")) || string.IsNullOrWhiteSpace(body.Str("lastName")))
                {
                    return Serve.Error("Name and e-mail address are needed.");
                }

                if (store.Contacts.Any(c => c.AccountId == session.AccountId && string.Equals(c.Email, email, StringComparison.OrdinalIgnoreCase)))
                {
                    return Serve.Error("A member has this e-mail address already.", StatusCodes.Status409Conflict);
                }

                var contact = NewContact(store, session.AccountId, body.Str("title"), body.Str("firstName"), body.Str("lastName"), email, null);
                return Results.Json(ShapesAccounts.Contact(store, contact));
            }));

            authed.MapGet("/contacts/my/roles", (HttpContext http, Store store) => Serve.Json(store, () =>
                ShapesAccounts.CentreRoles(store, store.Contact(http.SessionOf().ContactId), http.Request.QueryBool("adminOnly") == true)));

            // One member.
            authed.MapGet("/contacts/{contactId}", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
                Member(store, http, contactId) is { } contact ? Results.Json(ShapesAccounts.Contact(store, contact)) : Results.NotFound()));

            // IRegistrationContactsApi.UpdateContact (ContactDto): the registering user's own contact, its address and phone numbers.
            authed.MapPut("/contacts/{contactId}", (string contactId, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                if (Member(store, http, contactId) is not { } contact || contact.Id != http.SessionOf().ContactId)
                {
                    return Results.NotFound();
                }

                var phones = body.Arr("phoneNumbers").Select(p => new Phone { Type = p.Str("type"), CountryIsoCode = p.Str("countryIsoCode"), TelephoneNumber = p.Str("telephoneNumber") }).ToList();
                var details = store.ContactDetails.GetValueOrDefault(contact.Id) ?? (store.ContactDetails[contact.Id] = new ContactDetails());
                details.Address = body.Address("address");
                details.PrimaryPhoneNumber = body.Phone("primaryPhoneNumber") ?? phones.FirstOrDefault();
                details.PhoneNumbers = phones;
                return Results.Json(ShapesAccounts.Contact(store, contact));
            }));

            authed.MapPut("/contacts/{contactId}/homecentre", (string contactId, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contact = Member(store, http, contactId);
                var centre = body.Int("homeCentre");
                if (contact == null)
                {
                    return Results.NotFound();
                }

                if (centre != null && !store.Account(contact.AccountId).Centres.Contains(centre.Value))
                {
                    return Serve.Error("The home centre must be one of the account's centres.");
                }

                contact.HomeCentre = centre ?? 0;
                return Results.Json(ShapesAccounts.Contact(store, contact));
            }));

            // Removing a member: not oneself, nor one with a live membership (409); their devices, invitations and key contact roles go too.
            authed.MapDelete("/contacts/{contactId}", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contact = Member(store, http, contactId);
                if (contact == null)
                {
                    return Results.NotFound();
                }

                if (contact.Id == http.SessionOf().ContactId || store.ActiveMembershipsOf(contact.Id).Any())
                {
                    return Serve.Error("This member cannot be removed.", StatusCodes.Status409Conflict);
                }

                store.Contacts.Remove(contact);
                store.NetworkDevices.RemoveAll(d => d.ContactId == contact.Id);
                store.AdminCentres.Remove(contact.Id);
                foreach (var keyContacts in store.CentreKeyContacts)
                {
                    keyContacts.KeyContacts.RemoveAll(k => k.ContactId == contact.Id);
                }

                if (OpenInvitation(store, contact.AccountId, contact.Email) is { } invitation)
                {
                    invitation.Status = "Deleted";
                }

                return Results.NoContent();
            }));

            authed.MapGet("/contacts/{contactId}/roles", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
                Member(store, http, contactId) is { } contact
                    ? Results.Json(ShapesAccounts.CentreRoles(store, contact, http.Request.QueryBool("adminOnly") == true))
                    : Results.NotFound()));

            // ContactRolesDto: admin rights per centre; the last admin of the account keeps them.
            authed.MapPut("/contacts/{contactId}/roles", (string contactId, [FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var contact = Member(store, http, contactId);
                if (contact == null)
                {
                    return Results.NotFound();
                }

                // The app sends only the changed roles: the others keep what the member has.
                var changed = body.Arr("centres").ToList();
                var admin = (store.Account(contact.AccountId)?.Centres ?? new List<int>())
                    .Where(n => store.IsAdminAt(contact, n) && !changed.Any(r => r.Int("centreNumber") == n))
                    .Concat(changed.Where(r => r.Bool("isAdmin")).Select(r => r.Int("centreNumber") ?? 0)).ToList();
                if (admin.Count == 0 && contact.IsAdmin && !store.Contacts.Any(c => c != contact && c.AccountId == contact.AccountId && c.IsAdmin))
                {
                    return Serve.Error("The account needs at least one admin.", StatusCodes.Status409Conflict);
                }

                SetAdmin(store, contact, admin);
                return Results.Json(ShapesAccounts.CentreRoles(store, contact, false));
            }));

            authed.MapGet("/contacts/{contactId}/memberships", (string contactId, HttpContext http, Store store) => Serve.Do(store, () =>
                Member(store, http, contactId) is { } contact
                    ? Results.Json(store.Memberships.Where(m => m.ContactId == contact.Id).Select(m => ShapesAccounts.Membership(store, m)).ToList())
                    : Results.NotFound()));

            // Requests to join the account; approving makes the requester a member.
            authed.MapGet("/AccountAccessRequests", (HttpContext http, Store store) => Serve.Json(store, () =>
                store.AccessRequests.Where(r => r.AccountId == http.SessionOf().AccountId && r.Status == "Requested").OrderBy(r => r.RequestDate).Select(r => new
                {
                    id = r.Id,
                    email = r.Email,
                    title = r.Title,
                    firstName = r.FirstName,
                    lastName = r.LastName,
                    accountId = r.AccountId,
                    requestDate = r.RequestDate,
                    status = r.Status
                }).ToList()));

            authed.MapPut("/AccountAccessRequests/{id}/approve", (string id, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var request = OpenRequest(store, http, id);
                if (request == null)
                {
                    return Results.NotFound();
                }

                var contact = store.Contacts.FirstOrDefault(c => c.AccountId == request.AccountId && string.Equals(c.Email, request.Email, StringComparison.OrdinalIgnoreCase))
                              ?? NewContact(store, request.AccountId, request.Title, request.FirstName, request.LastName, request.Email, null);
                request.Status = "Linked";
                store.Mail(request.Email, "Welcome to " + store.Account(request.AccountId)?.Name, "Your request to join the account was approved.");
                return Results.Json(new { contactId = contact.Id });
            }));

            authed.MapPut("/AccountAccessRequests/{id}/reject", (string id, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var request = OpenRequest(store, http, id);
                if (request == null)
                {
                    return Results.NotFound();
                }

                request.Status = "Deleted";
                return Results.NoContent();
            }));

            // Key contacts, account-wide (each member's own roles) and per centre (their own list, or the account's when useDefault).
            authed.MapGet("/accounts/my/keyContacts", (HttpContext http, Store store) => Serve.Json(store, () => KeyContacts(store, http.SessionOf().AccountId)));

            authed.MapGet("/accounts/my/keyContacts/by-centre/{centreNumber:int}", (int centreNumber, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                return account.Centres.Contains(centreNumber) ? Results.Json(CentreKeyContacts(store, account, centreNumber)) : Results.NotFound();
            }));

            // CentreKeyContactsUpdateRequestDto[]: each sent role replaces the centre's holder of that role.
            authed.MapPut("/accounts/my/keyContacts", ([FromBody] JsonElement body, HttpContext http, Store store) => Serve.Do(store, () =>
            {
                var account = store.Account(http.SessionOf().AccountId);
                foreach (var item in body.Arr())
                {
                    var centreNumber = item.Int("centreNumber") ?? 0;
                    if (!account.Centres.Contains(centreNumber))
                    {
                        return Serve.Error("Centre " + centreNumber + " is not one of the account's.");
                    }

                    var centre = store.CentreKeyContacts.FirstOrDefault(k => k.AccountId == account.Id && k.CentreNumber == centreNumber);
                    if (centre == null)
                    {
                        store.CentreKeyContacts.Add(centre = new CentreKeyContacts { AccountId = account.Id, CentreNumber = centreNumber });
                    }

                    if (centre.UseDefault && !item.Bool("useDefault"))
                    {
                        // Leaving the account's list: the centre starts from a copy of it.
                        centre.KeyContacts = store.Contacts.Where(c => c.AccountId == account.Id)
                            .SelectMany(c => c.KeyContactRoles.Where(r => r >= 1 && r <= RoleTypes.Length).Select(r => new KeyContactAssignment { ContactId = c.Id, ContactRoleId = r })).ToList();
                    }

                    centre.UseDefault = item.Bool("useDefault");
                    foreach (var role in item.Arr("contactRoles"))
                    {
                        var roleId = Array.IndexOf(RoleTypes, role.Enum("contactRoleId", RoleTypes, RoleTypeValues)) + 1;
                        var contact = store.Contact(role.Str("contactId"));
                        if (roleId == 0 || contact?.AccountId != account.Id)
                        {
                            return Serve.Error("Unknown contact or role.");
                        }

                        centre.KeyContacts.RemoveAll(k => k.ContactRoleId == roleId);
                        centre.KeyContacts.Add(new KeyContactAssignment { ContactId = contact.Id, ContactRoleId = roleId });
                    }
                }

                return Results.Json(KeyContacts(store, account.Id));
            }));

            // ITitleApi and IOnBoardingApi.GetTitles (no token) share the route; ICountriesApi goes without a token.
            app.MapGet("/titles", (Store store) => Serve.Json(store, () => store.Titles));
            app.MapGet("/countries", (Store store) => Serve.Json(store, () => store.Countries));
            app.MapGet("/Countries/{countryIsoCode}/states", (string countryIsoCode, Store store) => Serve.Json(store, () =>
                store.States.Where(s => string.Equals((string)s["countryIsoCodeThreeLetter"], countryIsoCode, StringComparison.OrdinalIgnoreCase)).ToList()));
        }

        private static Contact Member(Store store, HttpContext http, string contactId) =>
            store.Contacts.FirstOrDefault(c => c.Id == contactId && c.AccountId == http.SessionOf().AccountId);

        private static AccountInvitation OpenInvitation(Store store, string accountId, string email) =>
            store.Invitations.FirstOrDefault(i => i.AccountId == accountId && i.Status == "Requested" && string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase));

        private static AccessRequest OpenRequest(Store store, HttpContext http, string id) =>
            store.AccessRequests.FirstOrDefault(r => r.Id == id && r.AccountId == http.SessionOf().AccountId && r.Status == "Requested");

        private static Contact NewContact(Store store, string accountId, string title, string firstName, string lastName, string email, int? homeCentre)
        {
            var account = store.Account(accountId);
            var contact = new Contact
            {
                Id = Store.NextNumberedId("con-", store.Contacts.Select(c => c.Id), 1001),
                AccountId = accountId,
                Title = title,
                FirstName = firstName,
                LastName = lastName,
                Email = email,
                HomeCentre = homeCentre ?? account.PrimaryFinancialAccount?.CentreNumber ?? account.Centres.FirstOrDefault()
            };
            store.Contacts.Add(contact);
            return contact;
        }

        private static void SetAdmin(Store store, Contact contact, List<int> centres)
        {
            store.AdminCentres[contact.Id] = centres;
            contact.IsAdmin = centres.Count > 0;
        }

        /// <summary>An invitation (Store.Invitations, the list the invitee's app reads) and its e-mail.</summary>
        private static void Invite(Store store, HttpContext http, Contact contact, bool admin)
        {
            var invitation = new AccountInvitation
            {
                Id = Store.NextNumberedId("ivt-", store.Invitations.Select(i => i.Id), 3001),
                Email = contact.Email,
                AccountId = contact.AccountId,
                InviterContactId = http.SessionOf().ContactId,
                Title = contact.Title,
                FirstName = contact.FirstName,
                LastName = contact.LastName,
                AdminAccess = admin,
                CreateDate = DateTime.UtcNow
            };
            store.Invitations.Add(invitation);
            store.Mail(contact.Email, "Invitation to join " + store.Account(contact.AccountId)?.Name, "You are invited to join the team.", link: "pantheon://invitation?id=" + invitation.Id);
        }

        /// <summary>The account's members filtered as GET /contacts does (ContactSearchRequestDto as query), by last name.</summary>
        private static List<Contact> Search(Store store, HttpContext http)
        {
            var name = http.Request.Query("contactName");
            var homeCentres = http.Request.QueryInts("homeCentres");
            var roles = http.Request.QueryInts("roles");
            var isAdmin = http.Request.QueryBool("isAdmin");
            return store.Contacts.Where(c => c.AccountId == http.SessionOf().AccountId)
                .Where(c => string.IsNullOrEmpty(name) || (c.FirstName + " " + c.LastName + " " + c.Email).Contains(name, StringComparison.OrdinalIgnoreCase))
                .Where(c => (homeCentres.Count == 0 || homeCentres.Contains(c.HomeCentre)) && (roles.Count == 0 || c.KeyContactRoles.Any(roles.Contains)))
                .Where(c => isAdmin == null || c.IsAdmin == isAdmin)
                .OrderBy(c => c.LastName).ThenBy(c => c.FirstName).ToList();
        }

        private static object KeyContacts(Store store, string accountId)
        {
            var account = store.Account(accountId);
            return new
            {
                accountId = account.Id,
                accountName = account.Name,
                defaultKeyContacts = Defaults(store, account.Id),
                centresKeyContacts = account.Centres.Select(n => CentreKeyContacts(store, account, n)).ToList()
            };
        }

        private static List<object> Defaults(Store store, string accountId) => store.Contacts.Where(c => c.AccountId == accountId)
            .SelectMany(c => c.KeyContactRoles.Where(r => r >= 1 && r <= RoleTypes.Length).Select(r => (object)new { contactId = c.Id, contactRoleId = RoleTypes[r - 1] }))
            .ToList();

        private static object CentreKeyContacts(Store store, Account account, int centreNumber)
        {
            var centre = store.Centre(centreNumber);
            var own = store.CentreKeyContacts.FirstOrDefault(k => k.AccountId == account.Id && k.CentreNumber == centreNumber);
            var useDefault = own == null || own.UseDefault;
            return new
            {
                centreNumber,
                financialAccountId = account.PrimaryFinancialAccount?.Id,
                centreName = centre?.Name,
                countryIsoCode = centre?.Address?.CountryIsoCode,
                isOpsCentre = centre?.IsOpsCentre ?? false,
                useDefault,
                keyContacts = useDefault
                    ? Defaults(store, account.Id)
                    : own.KeyContacts.Select(k => (object)new { contactId = k.ContactId, contactRoleId = RoleTypes[k.ContactRoleId - 1] }).ToList()
            };
        }
    }
}
