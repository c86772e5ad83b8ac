// Stand-in for the app's REST backend: registration by e-mail, profile country, password recovery, invitations, auto-login and account switch (job A).
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace PantheonApi
{
    public static class OnboardingRoutes
    {
        public static void Map(WebApplication app, RouteGroupBuilder authed)
        {
            MapRegistration(app, authed);
            MapPasswordRecovery(app);
            MapInvitations(app, authed);
            MapLogin(app, authed);

            // Test-only: what the backend e-mailed (verification codes, sign-in links, confirmations), newest last; ?to= filters by address.
            // Nothing in the app calls it; tests read codes and links from here.
            app.MapGet("/test/outbox", (HttpRequest request, Store store) => SearchRoutes.Read(store, () =>
                store.Outbox.Where(m => request.Query("to") == null || string.Equals(m.To, request.Query("to"), StringComparison.OrdinalIgnoreCase)).ToList()));
        }

        private static void MapRegistration(WebApplication app, RouteGroupBuilder authed)
        {
            // The captcha answer must be present; the status is a RegistrationStatus name (Unknown, ExistsWithoutLogin, HasLogin).
            app.MapGet("/Registration/status", (HttpRequest request, Store store) =>
            {
                var email = request.Query("email");
                if (string.IsNullOrWhiteSpace(request.Query("captchaToken")))
                {
                    return Results.BadRequest(new { error = "captcha not solved" });
                }

                if (!ValidEmail(store, email))
                {
                    return Results.BadRequest(new { error = "email malformed" });
                }

                lock (store)
                {
                    var status = store.UserByEmail(email) != null ? "HasLogin"
                        : store.Contacts.Any(c => string.Equals(c.Email, email, StringComparison.OrdinalIgnoreCase)) ? "ExistsWithoutLogin"
                        : "Unknown";
                    return Results.Json(new { registrationStatus = status });
                }
            });

            // SendEmailVerificationRequestDto: without a token a registration code, with one (X-Authorization) a change-of-e-mail code; answers OtpSettingsDto.
            app.MapPost("/Registration/requestEmailVerification", (EmailVerificationBody body, HttpContext http, Store store) =>
            {
                if (!ValidEmail(store, body.Email))
                {
                    return Results.BadRequest(new { error = "email malformed" });
                }

                lock (store)
                {
                    var session = SearchRoutes.OptionalSession(http, store);
                    if (session == null && store.UserByEmail(body.Email) != null)
                    {
                        return Results.Conflict(new { error = "already registered" });
                    }

                    store.IssueEmailCode(session == null ? "Registration" : "ChangeEmail", body.Email);
                    return Results.Json(new { otpInputRequired = true });
                }
            });

            // VerificationCodeDto: the right code buys a registration token (RegistrationTokenResponseDto) for POST /Registration/profile.
            app.MapPost("/Registration/verifyEmail", (CodeBody body, Store store) =>
            {
                lock (store)
                {
                    if (!store.TakeEmailCode("Registration", body.Email, body.VerificationCode))
                    {
                        return Results.BadRequest(new { error = "invalid verification code" });
                    }

                    var token = Store.NewId(32);
                    store.OnboardingTokens[token] = body.Email;
                    return Results.Json(new { token });
                }
            });

            // RegistrationProfileDto with the registration token: creates the user (linked to an existing contact of that e-mail), signs in (TokenResponseDto)
            // and e-mails a sign-in link.
            app.MapPost("/Registration/profile", (RegistrationBody body, HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    var token = Program.TokenOf(request);
                    if (token == null || !store.OnboardingTokens.TryGetValue(token, out var email))
                    {
                        return Results.Unauthorized();
                    }

                    if (string.IsNullOrWhiteSpace(body.FirstName) || string.IsNullOrWhiteSpace(body.LastName) || body.Password != body.ConfirmedPassword || !store.PasswordFits(body.Password))
                    {
                        return Results.BadRequest(new { error = "names are required and the password must fit the policy and match its confirmation" });
                    }

                    if (store.UserByEmail(email) != null)
                    {
                        return Results.Conflict(new { error = "already registered" });
                    }

                    // An existing contact with this e-mail is linked at once, unless an open invitation still waits for the answer.
                    var contact = store.Contacts.FirstOrDefault(c => string.Equals(c.Email, email, StringComparison.OrdinalIgnoreCase)
                                                                     && !store.Invitations.Any(i => i.AccountId == c.AccountId && i.Status == "Requested"
                                                                                                    && string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase)));
                    var user = new User
                    {
                        Id = Store.NextNumberedId("prf-", store.Users.Select(u => u.Id), 5001), Email = email, Title = body.Title, FirstName = body.FirstName, LastName = body.LastName,
                        CountryIsoCode = body.CountryIsoCode, Locale = store.Languages.FirstOrDefault()?.CultureName, ContactId = contact?.Id
                    };
                    store.Users.Add(user);
                    store.Passwords[user.Id] = body.Password;
                    store.OnboardingTokens.Remove(token);
                    store.IssueOneTimeLogin(email);
                    var issued = store.StartSession(user);
                    store.Sessions[issued.SessionId].Locale = user.Locale;
                    return Results.Json(Shapes.TokenResponse(store, issued));
                }
            });

            authed.MapPut("/Registration/profile", (RegistrationBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    if (string.IsNullOrWhiteSpace(body.FirstName) || string.IsNullOrWhiteSpace(body.LastName))
                    {
                        return Results.BadRequest(new { error = "names are required" });
                    }

                    var user = store.User(http.SessionOf().UserId);
                    user.Title = body.Title;
                    user.FirstName = body.FirstName;
                    user.LastName = body.LastName;
                    user.CountryIsoCode = body.CountryIsoCode ?? user.CountryIsoCode;
                    return Results.Json(ShapesSearch.RegistrationProfile(user));
                }
            });

            // CreateAccountResponseDto: the account and contact the user is linked to (nulls when none).
            authed.MapGet("/Registration/UserHasContact", (HttpContext http, Store store) => SearchRoutes.Read(store, () =>
            {
                var contact = store.Contact(store.User(http.SessionOf().UserId).ContactId);
                return new { accountId = contact?.AccountId, contactId = contact?.Id };
            }));

            // CountryRequestDto → ProfileDto.
            authed.MapPut("/Registration/set-profile-country", (CountryBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    if (string.IsNullOrWhiteSpace(body.CountryIsoCode))
                    {
                        return Results.BadRequest(new { error = "countryIsoCode is required" });
                    }

                    var user = store.User(http.SessionOf().UserId);
                    user.CountryIsoCode = body.CountryIsoCode.ToUpperInvariant();
                    return Results.Json(Shapes.Profile(user));
                }
            });

            // The plans offered at the first centre in the user's country, each once (on its first agreement type).
            authed.MapGet("/Registration/products/{productType}/plans", (string productType, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var type = SearchRoutes.TypeName(productType);
                    var country = store.User(http.SessionOf().UserId).CountryIsoCode;
                    var centre = store.Centres.FirstOrDefault(c => string.Equals(c.Address?.CountryIsoCode, country, StringComparison.OrdinalIgnoreCase) && store.PlansAt(type, c.CentreNumber).Any());
                    return centre == null ? Results.NotFound() : Results.Json(ShapesSearch.PlanResponse(centre, type, store.PlansAt(type, centre.CentreNumber), null, oncePerPlan: true));
                }
            });
        }

        private static void MapPasswordRecovery(WebApplication app)
        {
            // A code is e-mailed only to a registered address; the answer does not tell which.
            app.MapPost("/PasswordRecovery/instructions", (EmailVerificationBody body, Store store) =>
            {
                lock (store)
                {
                    if (store.UserByEmail(body.Email) != null)
                    {
                        store.IssueEmailCode("PasswordReset", body.Email);
                    }

                    return Results.Ok();
                }
            });

            app.MapPost("/PasswordRecovery/verifyEmail", (CodeBody body, Store store) =>
            {
                lock (store)
                {
                    return store.CheckEmailCode("PasswordReset", body.Email, body.VerificationCode) ? Results.Ok() : Results.BadRequest(new { error = "invalid verification code" });
                }
            });

            // ResetPasswordDto → ResetPasswordResponseDto.
            app.MapPost("/PasswordRecovery", (ResetBody body, Store store) =>
            {
                lock (store)
                {
                    var user = store.UserByEmail(body.Email);
                    if (user == null || !store.CheckEmailCode("PasswordReset", body.Email, body.VerificationCode))
                    {
                        return Results.BadRequest(new { error = "invalid verification code" });
                    }

                    if (body.Password != body.ConfirmPassword || !store.PasswordFits(body.Password))
                    {
                        return Results.BadRequest(new { error = "the password must fit the policy and match its confirmation" });
                    }

                    store.TakeEmailCode("PasswordReset", body.Email, body.VerificationCode);
                    store.Passwords[user.Id] = body.Password;
                    store.Mail(user.Email, "Your password was reset", "The password of your sign-in was changed.");
                    return Results.Json(new { email = user.Email, passwordReset = true });
                }
            });
        }

        private static void MapInvitations(WebApplication app, RouteGroupBuilder authed)
        {
            // Invitations to the signed-in (or just registered) user's e-mail that are not withdrawn (InviteDto list).
            authed.MapGet("/Invitations", (HttpContext http, Store store) => InvitationsOf(store, store.User(http.SessionOf().UserId).Email));

            // Accepting adds a contact for the user in the inviting account (AccountAccessResponseDto); a user with no account yet moves to it.
            authed.MapPost("/Invitations/{id}/accept", (string id, HttpContext http, Store store) => WithInvitation(store, http, id, (user, invitation) =>
            {
                var contact = store.Contacts.FirstOrDefault(c => c.AccountId == invitation.AccountId && string.Equals(c.Email, user.Email, StringComparison.OrdinalIgnoreCase));
                if (contact == null)
                {
                    var inviter = store.Contact(invitation.InviterContactId);
                    contact = new Contact
                    {
                        Id = Store.NextNumberedId("con-", store.Contacts.Select(c => c.Id), 1001), AccountId = invitation.AccountId, Title = user.Title, FirstName = user.FirstName ?? invitation.FirstName,
                        LastName = user.LastName ?? invitation.LastName, Email = user.Email, HomeCentre = inviter?.HomeCentre ?? 0, IsAdmin = invitation.AdminAccess
                    };
                    store.Contacts.Add(contact);
                }

                invitation.Status = "Linked";
                if (store.Contact(user.ContactId) == null)
                {
                    store.UseContact(user, http.SessionOf(), contact);
                }

                var inviterEmail = store.Contact(invitation.InviterContactId)?.Email;
                if (inviterEmail != null)
                {
                    store.Mail(inviterEmail, "Invitation accepted", user.Email + " joined " + store.Account(invitation.AccountId)?.Name + ".");
                }

                return Results.Json(new { contactId = contact.Id });
            }));

            authed.MapPost("/Invitations/{id}/reject", (string id, HttpContext http, Store store) => WithInvitation(store, http, id, (user, invitation) =>
            {
                invitation.Status = "Deleted";
                return Results.Ok();
            }));

            // InviteeStatusResponseDto for an invitation link; a signed-in user with another e-mail is the wrong recipient.
            app.MapGet("/Registration/invitee-status/{invitationId}", (string invitationId, HttpContext http, Store store) => SearchRoutes.Read(store, () =>
            {
                var invitation = store.Invitations.FirstOrDefault(i => i.Id == invitationId);
                var session = SearchRoutes.OptionalSession(http, store);
                var signedIn = session == null ? null : store.User(session.UserId);
                var status = invitation == null ? "NotFound"
                    : invitation.Status == "Linked" ? "RegisteredMemberHasCurrentAccount"
                    : invitation.Status != "Requested" ? "InvalidInvite"
                    : signedIn != null && !string.Equals(signedIn.Email, invitation.Email, StringComparison.OrdinalIgnoreCase) ? "InvalidRecipient"
                    : store.UserByEmail(invitation.Email) != null ? "ActiveProfile"
                    : "NoProfile";
                return new { accountLinkInviteeStatus = status, inviteeEmail = invitation?.Email };
            }));
        }

        private static void MapLogin(WebApplication app, RouteGroupBuilder authed)
        {
            app.MapGet("/identity/link", (HttpRequest request) => Results.Content("<html><head><meta http-equiv=\"refresh\" content=\"0; url=/identity/authorize?request="
                + WebUtility.UrlEncode(request.Query("request")) + "&amp;approve=1\"></head><body>Signing you in</body></html>", "text/html"));
            // OneTimeTokenRequestDto: a valid e-mailed sign-in link becomes a login request for the identity page, which sends the browser back
            // to the redirect with a code for the PKCE exchange (AuthRoutes); its page first shows "Signing you in" and goes on by itself.
            app.MapPost("/login/one-time-token", (OneTimeTokenBody body, HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    if (body.OneTimeToken == null || !store.OneTimeLogins.TryGetValue(body.OneTimeToken, out var login) || login.ExpiresUtc <= DateTime.UtcNow
                        || !string.Equals(login.Email, body.Email, StringComparison.OrdinalIgnoreCase))
                    {
                        return Results.BadRequest(new { error = "invalid or expired sign-in link" });
                    }

                    if (string.IsNullOrEmpty(body.RedirectUrl) || string.IsNullOrEmpty(body.PkceRequest?.CodeChallenge))
                    {
                        return Results.BadRequest(new { error = "redirectUrl and pkceRequest are required" });
                    }

                    store.OneTimeLogins.Remove(body.OneTimeToken);
                    var pending = new LoginRequest
                    {
                        Id = Store.NewId(), RedirectUrl = body.RedirectUrl, State = body.PkceRequest.State, CodeChallenge = body.PkceRequest.CodeChallenge,
                        CodeChallengeMethod = body.PkceRequest.CodeChallengeMethod ?? "S256", LoginHint = login.Email, Language = body.PreferredLanguageCode
                    };
                    store.LoginRequests[pending.Id] = pending;
                    return Results.Json(new { autoLoginRedirectUrl = request.Scheme + "://" + request.Host + request.PathBase + "/identity/link?request=" + pending.Id });
                }
            });

            // SwitchAccountRequestDto: a new session as another of the user's contacts (TokenResponseDto); the old session ends.
            authed.MapPut("/login/token/switch", (SwitchBody body, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var session = http.SessionOf();
                    var user = store.User(session.UserId);
                    var contact = store.ContactsOf(user).FirstOrDefault(c => c.Id == body.ContactId);
                    var account = contact == null ? null : store.Account(contact.AccountId);
                    if (account == null)
                    {
                        return Results.NotFound(new { error = "not one of your accounts" });
                    }

                    if (account.IsBlocked)
                    {
                        return Results.StatusCode(StatusCodes.Status403Forbidden);
                    }

                    store.UseContact(user, null, contact);
                    var issued = store.StartSession(user);
                    store.Sessions[issued.SessionId].Locale = session.Locale;
                    store.EndSession(session);
                    return Results.Json(Shapes.TokenResponse(store, issued));
                }
            });
        }

        public static IResult InvitationsOf(Store store, string email) => SearchRoutes.Read(store, () =>
            store.Invitations.Where(i => string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase) && i.Status != "Deleted")
                .OrderByDescending(i => i.CreateDate).Select(i => ShapesSearch.Invite(store, i)).ToList());

        private static IResult WithInvitation(Store store, HttpContext http, string id, Func<User, AccountInvitation, IResult> answer)
        {
            lock (store)
            {
                var user = store.User(http.SessionOf().UserId);
                var invitation = store.Invitations.FirstOrDefault(i => i.Id == id && string.Equals(i.Email, user.Email, StringComparison.OrdinalIgnoreCase));
                if (invitation == null)
                {
                    return Results.NotFound();
                }

                return invitation.Status != "Requested" ? Results.Conflict(new { error = "invitation already answered" }) : answer(user, invitation);
            }
        }

        private static bool ValidEmail(Store store, string email) =>
            !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email, store.UiConfiguration.EmailRegex ?? @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    public sealed record EmailVerificationBody(string Email, bool ResendEmail);

    public sealed record CodeBody(string Email, string VerificationCode);

    public sealed record RegistrationBody(string Id, string Email, string Title, string FirstName, string LastName, string Password, string ConfirmedPassword, string CountryIsoCode, string VerificationCode);

    public sealed record CountryBody(string CountryIsoCode);

    public sealed record ResetBody(string Email, string VerificationCode, string Password, string ConfirmPassword);

    public sealed record PkceBody(string CodeVerifier, string CodeChallenge, string CodeChallengeMethod, string State);

    public sealed record OneTimeTokenBody(string Email, string OneTimeToken, string RedirectUrl, string PreferredLanguageCode, bool? PasswordlessLogin, PkceBody PkceRequest);

    public sealed record SwitchBody(string ContactId);
}
