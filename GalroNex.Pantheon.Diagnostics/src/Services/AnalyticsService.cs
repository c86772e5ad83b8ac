/*
 * Builds analytics events for user actions and passes them to an injected ITelemetryService, the
 * only place this class sends data. Each public method picks an event name from EventName, builds
 * a dictionary of strings keyed by MonitoringResources entries, and calls TrackAnalyticsEvent.
 * Groups of related methods share a private Track helper, so events in a group carry the same
 * keys. Most public methods run inside TryCatchHandlerInvoke, which swallows failures and reports
 * them as a trace plus an error; the screen-view, new-membership, services and business-savings
 * methods call the service directly. The brand set by Init is mutable state read when the global
 * properties and refunds are sent, so Init should run before those calls. Enum values are usually
 * sent twice, once as a number and once as a name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Extensions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Constants;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Diagnostics.Resource.Resources;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Diagnostics.Services
{
    /// <summary>
    /// Turns app actions into named telemetry events with string properties. Each event repeats its
    /// own name under EventAction, and most public methods run inside TryCatchHandlerInvoke.
    /// </summary>
    public sealed class AnalyticsService : IAnalyticsService
    {
        private const string notAvailable = "Find an event space";
        private const int maxLength = 100;
        /// <summary>
        /// Every event, user property, trace and error in this class goes through this one service.
        /// No other sink is written to.
        /// </summary>
        private readonly ITelemetryService telemetryService;
        /// <summary>
        /// Written only by Init and read at send time. A later Init therefore affects only calls
        /// made after it.
        /// </summary>
        private string brand;

        /// <summary>
        /// Stores the service as given, with no null check. A null service fails only when
        /// something is sent. Inside the wrapped methods that failure is swallowed, together with
        /// the attempt to report it, because the report uses the same null reference.
        /// </summary>
        public AnalyticsService(ITelemetryService telemetryService)
        {
            this.telemetryService = telemetryService;
        }

        /// <summary>
        /// Brand stays null until Init is called. Global properties and refunds sent before that
        /// carry a null brand.
        /// </summary>
        public void Init(string brand)
        {
            // SetGlobalPropertiesTelemetry reads this field when it runs. After a brand change, it
            // must be called again before its properties include the new value.
            this.brand = brand;
        }

        /// <summary>
        /// Registers the user in three service calls made in a fixed order: the user id, then the
        /// user properties (hashed email, profile id, brand), then the default properties. Language
        /// is passed through as given. Environment is filled from the Prod resource in every case,
        /// whatever the caller supplies.
        /// </summary>
        public void SetGlobalPropertiesTelemetry(
          UserDataTelemetryModel userDataTelemetryModel,
          string language)
        {
            TryCatchHandlerInvoke(() =>
            {
                // With a null model the user id is set to null, and every other user-derived value
                // below is null as well.
                telemetryService.SetUserId(userDataTelemetryModel?.ProfileId);

                // The email reaches the service only after EncodeString has hashed it. An absent
                // or empty address places null under HashedEmail, and ProfileId appears both here
                // and as the user id set above.
                telemetryService.SetUserProperties(
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.HashedEmail, EncodeString(userDataTelemetryModel?.EmailAddress) },
                        { MonitoringResources.ProfileId, userDataTelemetryModel?.ProfileId },
                        { MonitoringResources.Brand,  brand }
                    });

                // These defaults are attached to later events. A null model is treated as an
                // anonymous user: LoginStatus gets the numeric value of UserType.Anonymous and
                // UserType gets its name. A non-null model gets Registered in both. The two keys
                // must stay derived from the same null check so they never disagree.
                telemetryService.SetDefaultProperties(
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.Environment, MonitoringResources.Prod },
                        { MonitoringResources.ContactId, userDataTelemetryModel?.ContactId },
                        { MonitoringResources.AccountId, userDataTelemetryModel?.AccountId },
                        { MonitoringResources.DefaultPropertyLoginStatus, userDataTelemetryModel != null ? $"{(int)UserType.Registered}" : $"{(int)UserType.Anonymous}" },
                        { MonitoringResources.UserType,  userDataTelemetryModel != null ? $"{UserType.Registered}" : $"{UserType.Anonymous}" },
                        { MonitoringResources.DefaultPropertyLanguage, language },
                        { MonitoringResources.Brand,  brand }
                    });
            });
        }

        /// <summary>
        /// Sends the login method both as a name and as a number. For example, a LoginSubmitType
        /// member with the value 2 sends "2" under LoginMethodValueId and the member's name under
        /// LoginMethodValue.
        /// </summary>
        public void LoginSuccessTelemetry(LoginSubmitType loginSubmitType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.Login;
                // Entries are added one at a time with Dictionary.Add, which throws on a duplicate
                // key. If two resource keys ever had the same text, the exception would land in
                // TryCatchHandlerInvoke and this event would be dropped. Collection initializers
                // elsewhere in the class call Add as well, so the same rule holds there.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                dictionary.Add(MonitoringResources.LoginMethodValue, $"{loginSubmitType}");
                dictionary.Add(MonitoringResources.LoginMethodValueId, $"{(int)loginSubmitType}");
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// The payload holds only the EventAction entry. No value from the caller is attached to a
        /// sign-up.
        /// </summary>
        public void SignUpTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.SignUpSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Like SignUpTelemetry, this sends only the event name, so one reset event can be told
        /// from another only by when it was sent.
        /// </summary>
        public void LoginPasswordResetSubmitSuccessTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.PasswordResetSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Both ends of the navigation are passed through WithMaxLength(100).
        /// TileClickSuccessTelemetry sends the same NavigationFrom and NavigationTo keys without
        /// that step.
        /// </summary>
        public void NavigationMainClickTelemetry(string from, string to)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.NavigationMainClick;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction,  eventName },
                        { MonitoringResources.NavigationFrom, from.WithMaxLength(100) },
                        { MonitoringResources.NavigationTo, to.WithMaxLength(100) }
                    });
            });
        }

        /// <summary>
        /// The centre id goes under Dimension1 and the name under Dimension2, the same pair most
        /// centre-related events in this class use. The name is passed through WithMaxLength(100).
        /// </summary>
        public void BookingLocationFavoriteTelemetry(bool isFavourite, string centreName, int centreId)
        {
            TryCatchHandlerInvoke(() =>
            {
                // The flag chooses between two event names rather than adding a property.
                // Favouriting and unfavouriting therefore arrive as separate events with identical
                // keys.
                string eventName = isFavourite ? EventName.LocationFavourite : EventName.LocationUnFavourite;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Dimension1, centreId.ToString() },
                        { MonitoringResources.Dimension2, centreName.WithMaxLength(100) }
                    });
            });
        }

        /// <summary>
        /// The search term goes under Dimension3 after WithMaxLength(100).
        /// BookingLocationSearchClickTelemetry uses the same key but sends the term as given.
        /// </summary>
        public void BookingSearchClickTelemetry(string searchTerm)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.SearchClick;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Dimension3, searchTerm.WithMaxLength(100) }
                    });
            });
        }

        /// <summary>
        /// Sends the chosen sort criterion plus the sort order as both number and name. All three
        /// keys are needed to rebuild the user's choice.
        /// </summary>
        public void BookingSearchSortClickTelemetry(string criteria, SortOrderType sortOrderType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.SearchSortClick;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                // keyValuePairs1 refers to the same dictionary object, so the entry added through
                // it below is part of the event that is sent.
                Dictionary<string, string> keyValuePairs1 = dictionary;
                string sortCriteria = MonitoringResources.SortCriteria;
                // The criteria text is lowercased with the invariant culture so that the same
                // criterion groups together whatever the device language. Null is passed through
                // as null instead of throwing.
                string lower = criteria?.ToLowerInvariant();
                string withMaxLength = lower?.WithMaxLength(100);
                keyValuePairs1.Add(sortCriteria, withMaxLength);
                // For example, a SortOrderType member with the value 1 sends "1" here and its name
                // on the next line. Both come from the one parameter, so they cannot disagree.
                dictionary.Add(MonitoringResources.SortOrderTypeValueId, $"{(int)sortOrderType}");
                dictionary.Add(MonitoringResources.SortOrderTypeValue, $"{sortOrderType}");
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Mirrors BookingSearchSortClickTelemetry without a sort order. Only the filter criterion
        /// is attached besides the event name.
        /// </summary>
        public void BookingSearchFilterClickTelemetry(string criteria)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.SearchFilterClick;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                // Another name for the same dictionary, used exactly as in the sort method.
                Dictionary<string, string> keyValuePairs1 = dictionary;
                string filterCriteria = MonitoringResources.FilterCriteria;
                // The text is lowercased with the invariant culture for the same reason as the
                // sort criteria, and null is passed through.
                string lower = criteria?.ToLowerInvariant();
                string withMaxLength = lower?.WithMaxLength(100);
                keyValuePairs1.Add(filterCriteria, withMaxLength);
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Records a booked tour: centre id and name, the contact workspace type as a number under
        /// Label1 and as a name under Label1Value, and the tour date.
        /// </summary>
        public void BookingTourFormSubmitSuccessTelemetry(
          int centreId,
          string centreName,
          ContactWorkspaceTypes contactWorkspaceTypes,
          DateTime date)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.BookingTourFormSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                dictionary.Add(MonitoringResources.Dimension1, centreId.ToString());
                dictionary.Add(MonitoringResources.Dimension2, centreName.WithMaxLength(100));
                // The meaning of Label1 and Label1Value depends on the event. Here they hold the
                // workspace type, while the room-option and review-screen events put the room type
                // or room configuration in the same keys.
                dictionary.Add(MonitoringResources.Label1, $"{(int)contactWorkspaceTypes}");
                dictionary.Add(MonitoringResources.Label1Value, $"{contactWorkspaceTypes}");
                // The date format comes from a resource, so every event with a short date uses the
                // same pattern.
                dictionary.Add(MonitoringResources.TourDate, date.ToString(MonitoringResources.ToStringShortDateFormat));
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Sends the same keys as BookingTourFormSubmitSuccessTelemetry except TourDate, because an
        /// enquiry has no date.
        /// </summary>
        public void BookingCentreEnquiryFormSubmitSuccessTelemetry(
          int centreId,
          string centreName,
          ContactWorkspaceTypes contactWorkspaceTypes)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.BookingCentreEnquiryFormSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                dictionary.Add(MonitoringResources.Dimension1, centreId.ToString());
                dictionary.Add(MonitoringResources.Dimension2, centreName.WithMaxLength(100));
                dictionary.Add(MonitoringResources.Label1, $"{(int)contactWorkspaceTypes}");
                dictionary.Add(MonitoringResources.Label1Value, $"{contactWorkspaceTypes}");
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Sends the invoice id as given, the date in the shared short-date pattern or null, the
        /// payment method as number and name, the currency under Label3Value, and the amount.
        /// </summary>
        public void BookingInvoicePaymentSuccessTelemetry(
          string invoiceId,
          DateTime? date,
          decimal cost,
          PaymentMethodType paymentMethodType,
          string currency)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.InvoicePaymentSuccess;
                // cost.ToString() uses the current culture, so the same amount can be sent as
                // "12.5" or "12,5" depending on the device. BusinessSavingsVendorDiscount formats
                // its number with the invariant culture instead.
                var dictionary = new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, eventName},
                    {MonitoringResources.InvoiceId, invoiceId},
                    {MonitoringResources.InvoiceDate, date?.ToString(MonitoringResources.ToStringShortDateFormat)},
                    {MonitoringResources.PaymentMethodTypeId, $"{(int) paymentMethodType}"},
                    {MonitoringResources.PaymentMethodTypeValue, $"{paymentMethodType}"},
                    {MonitoringResources.Label3Value, currency},
                    {MonitoringResources.InvoiceAmount, cost.ToString()}
                };
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Removal and AddMemberSuccessTelemetry differ only in the event name. TrackMemberEvent
        /// builds the identical payload for both.
        /// </summary>
        public void MemberDeletionSuccessTelemetry(
          string companyId,
          string companyName,
          bool isAdmin,
          UploadType uploadType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMemberEvent(EventName.MemberRemove, companyId, companyName, isAdmin, uploadType);
            });
        }

        /// <summary>
        /// Shares TrackMemberEvent with member removal, so a change to the keys there applies to
        /// both events.
        /// </summary>
        public void AddMemberSuccessTelemetry(
          string companyId,
          string companyName,
          bool isAdmin,
          UploadType uploadType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMemberEvent(EventName.AddMember, companyId, companyName, isAdmin, uploadType);
            });
        }

        /// <summary>
        /// Sends nothing but the event name. Opening the help shortcut carries no invoice details.
        /// </summary>
        public void InvoiceEnquiryHelpSectionShortcutTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.InvoiceEnquiryHelpSectionSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// The three invoice document events all go through TrackInvoiceEvent and differ only in
        /// their event name.
        /// </summary>
        public void InvoiceDownloadSuccessTelemetry(string invoiceId, DateTime? date)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackInvoiceEvent(EventName.InvoiceDownloadSuccess, invoiceId, date);
            });
        }

        /// <summary>
        /// Uses the invoice helper, so the document id is reported under the InvoiceId key like the
        /// other invoice events.
        /// </summary>
        public void FinancialDocumentUploadSuccessTelemetry(string invoiceId, DateTime? date)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackInvoiceEvent(EventName.FinancialDocumentUploadSuccess, invoiceId, date);
            });
        }

        /// <summary>
        /// Same payload as the invoice download event, under the tax-details event name.
        /// </summary>
        public void InvoiceTaxDetailsDownloadSuccessTelemetry(string invoiceId, DateTime? date)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackInvoiceEvent(EventName.InvoiceTaxDetailsDownloadSuccess, invoiceId, date);
            });
        }

        /// <summary>
        /// Sends the centre id and name plus the business-continuity choice, as a number under
        /// DataDimension6 and as a name under DataDimension7.
        /// </summary>
        public void AgreementEndRequestSuccessTelemetry(
          int centreId,
          string centreName,
          bool isBusinessContinuityOptIn)
        {
            TryCatchHandlerInvoke(() =>
            {
                // The boolean is turned into an enum so that both its numeric value and its name
                // can be sent below.
                BusinessContinuityType businessContinuityType = isBusinessContinuityOptIn ? BusinessContinuityType.OptIn : BusinessContinuityType.OptOut;
                string eventName = EventName.AgreementRequestSuccess;
                telemetryService.TrackAnalyticsEvent(eventName, new Dictionary<string, string>()
                    {
                        {
                            MonitoringResources.EventAction,
                            eventName
                        },
                        {
                            MonitoringResources.Dimension1,
                            centreId.ToString()
                        },
                        {
                            MonitoringResources.Dimension2,
                            centreName.WithMaxLength(100)
                        },
                        {
                            MonitoringResources.DataDimension6,
                            $"{(int)businessContinuityType}"
                        },
                        {
                            MonitoringResources.DataDimension7,
                            $"{businessContinuityType}"
                        }
                    });
            });
        }

        /// <summary>
        /// Only the centre id and the shortened centre name accompany the retainer return.
        /// </summary>
        public void ReturnRetainerRequestSuccessTelemetry(int centreId, string centreName)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.RetainerReturnSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Dimension1, centreId.ToString() },
                        { MonitoringResources.Dimension2, centreName.WithMaxLength(100) }
                    });
            });
        }

        /// <summary>
        /// The flag chooses between the request and reveal event names. No other property is sent.
        /// </summary>
        public void CodePinRequestedOrRevealedSuccessTelemetry(bool isCodePinRequest)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = isCodePinRequest ? EventName.CodePinRequestSuccess : EventName.CodePinRevealSuccess;
                telemetryService.TrackAnalyticsEvent(eventAction,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventAction }
                    });
            });
        }

        /// <summary>
        /// Same shape as the PIN method, for QR codes. isCodeRqRequest chooses between the request
        /// and reveal event names.
        /// </summary>
        public void CodeQrRequestedOrRevealedSuccessTelemetry(bool isCodeRqRequest)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = isCodeRqRequest ? EventName.CodeQrRequestSuccess : EventName.CodeQrRevealSuccess;
                telemetryService.TrackAnalyticsEvent(eventAction,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventAction }
                    });
            });
        }

        /// <summary>
        /// Fixed event name with no properties.
        /// </summary>
        public void CodeAuthenticationRequestSuccessTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.CodeAuthenticationRequestSuccess;
                telemetryService.TrackAnalyticsEvent(eventAction,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventAction }
                    });
            });
        }

        /// <summary>
        /// Success and failure are separate event names rather than a result property. An event is
        /// sent in both cases.
        /// </summary>
        public void DoorUnlockRequestTelemetry(bool isSuccess)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = isSuccess ? EventName.DoorUnlockRequestSuccess : EventName.DoorUnlockRequestFail;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName }
                    });
            });
        }

        /// <summary>
        /// Sends the centre id and shortened name plus the call divert phone type, as a number
        /// under Label2 and as a name under Label2Value.
        /// </summary>
        public void CallDivertConfiguredSuccessTelemetry(
          int centreId,
          string centreName,
          CallDivertPhoneType callDivertPhoneType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.CallDivertConfiguredSuccess;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MonitoringResources.EventAction, eventName);
                dictionary.Add(MonitoringResources.Dimension1, centreId.ToString());
                dictionary.Add(MonitoringResources.Dimension2, centreName.WithMaxLength(100));
                // The numeric enum value is formatted through a resource pattern, while the next
                // line sends the enum name.
                dictionary.Add(MonitoringResources.Label2, string.Format(MonitoringResources.StringWithValue, (int)callDivertPhoneType));
                // Enum.ToString gives the member name. A value with no named member is sent as its
                // digits instead.
                dictionary.Add(MonitoringResources.Label2Value, callDivertPhoneType.ToString());
                telemetryService.TrackAnalyticsEvent(eventName, dictionary);
            });
        }

        /// <summary>
        /// Both the centre name and issueType go through WithMaxLength(100). The centre id is sent
        /// as text.
        /// </summary>
        public void IssueSubmittedSuccessTelemetry(int centreId, string centreName, string issueType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.IssueSubmitSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Dimension1, centreId.ToString() },
                        { MonitoringResources.Dimension2, centreName.WithMaxLength(100) },
                        { MonitoringResources.IssueType, issueType.WithMaxLength(100) }
                    });
            });
        }

        /// <summary>
        /// Sends only the event name.
        /// </summary>
        public void GeneralEnquirySubmittedSuccessTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.GeneralEnquirySubmitSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName }
                    });
            });
        }

        /// <summary>
        /// Sends only the event name. The suggestion text itself is not included.
        /// </summary>
        public void MakeSuggestionTelemetry()
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.MakeSuggestionSubmitSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName }
                    });
            });
        }

        /// <summary>
        /// Accept and reject share TrackInvitationEvent and differ only in event name.
        /// </summary>
        public void AccountInvitationAcceptedSuccessTelemetry(EntityType entityType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackInvitationEvent(EventName.AgreementInvitationAcceptedSuccess, entityType);
            });
        }

        /// <summary>
        /// Same payload as the accepted event, under the rejected event name.
        /// </summary>
        public void AccountInvitationRejectedSuccessTelemetry(EntityType entityType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackInvitationEvent(EventName.AgreementInvitationRejectedSuccess, entityType);
            });
        }

        /// <summary>
        /// Adding and removing a network device share TrackNetworkDeviceEvent, which sends the
        /// action type as number and name.
        /// </summary>
        public void AddNetworkDeviceSuccessTelemetry(ActionType actionType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackNetworkDeviceEvent(EventName.AddNetworkDeviceSuccess, actionType);
            });
        }

        /// <summary>
        /// Same payload as the add event, under the removal event name.
        /// </summary>
        public void NetworkDeviceRemovedSucessTelemetry(ActionType actionType)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackNetworkDeviceEvent(EventName.RemoveNetworkDeviceSuccess, actionType);
            });
        }

        /// <summary>
        /// Only companyName is passed through WithMaxLength(100). The id and country are sent as
        /// given.
        /// </summary>
        public void CompanyAddedSuccessTelemetry(string companyId, string companyName, string country)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.CompanyAddedSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.CompanyId, companyId },
                        { MonitoringResources.CompanyName, companyName.WithMaxLength(100) },
                        { MonitoringResources.CompanyCountry, country }
                    });
            });
        }

        /// <summary>
        /// Adding and removing a payment method share TrackPaymentMethodEvent and differ only in
        /// event name.
        /// </summary>
        public void PaymentMethodAddedSuccessTelemetry(
          EntityType entityType,
          PaymentMethodType paymentMethodType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.PaymentMethodAddedSuccess;
                TrackPaymentMethodEvent(eventAction, entityType, paymentMethodType);
            });
        }

        /// <summary>
        /// Same payload as the added event, under the removed event name.
        /// </summary>
        public void PaymentMethodRemovedSuccessTelemetry(
          EntityType entityType,
          PaymentMethodType paymentMethodType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.PaymentMethodRemovedSuccess;
                TrackPaymentMethodEvent(eventAction, entityType, paymentMethodType);
            });
        }

        /// <summary>
        /// Viewing and returning a deposit share TrackDepositEvent, which sends the centre id and
        /// name.
        /// </summary>
        public void DepositViewClickTelemetry(int centreId, string centreName)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.DepositViewClick;
                TrackDepositEvent(eventAction, centreId, centreName);
            });
        }

        /// <summary>
        /// Same payload as the deposit view event, under the return event name.
        /// </summary>
        public void DepositReturnClickTelemetry(int centreId, string centreName)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.DepositReturnClick;
                TrackDepositEvent(eventAction, centreId, centreName);
            });
        }

        /// <summary>
        /// The booking id is sent as given under BookingId.
        /// </summary>
        public void BookingEditSuccessTelemetry(string bookingId)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.BookingEditSuccess;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.BookingId, bookingId }
                    });
            });
        }

        /// <summary>
        /// productType is already the enum here, so its number and name come straight from the
        /// value. The room-option event instead maps a raw code through GetProductTypeName.
        /// </summary>
        public void BookingLocationSearchInitTelemetry(ProductType productType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.LocationSearchInit;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.WorkspaceTypeId, $"{(int)productType}" },
                        { MonitoringResources.WorkspaceTypeValue, $"{productType}" }
                    });
            });
        }

        /// <summary>
        /// Same workspace keys as the search init event. The search term goes under Dimension3 as
        /// given, without WithMaxLength.
        /// </summary>
        public void BookingLocationSearchClickTelemetry(ProductType workspaceType, string searchTerm)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.LocationSearchSearchClick;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.WorkspaceTypeId, $"{(int)workspaceType}" },
                        { MonitoringResources.WorkspaceTypeValue, $"{workspaceType}" },
                        { MonitoringResources.Dimension3, searchTerm }
                    });
            });
        }

        /// <summary>
        /// centreId is a string here and is sent as given, while most other events convert an int.
        /// </summary>
        public void BookingLocationSearchCentreSelectedTelemetry(
          ProductType workspaceType,
          string centreId,
          string centreName,
          string searchTerm)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.LocationSearchCentreSelected;
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.WorkspaceTypeId, $"{(int)workspaceType}" },
                        { MonitoringResources.WorkspaceTypeValue, $"{workspaceType}" },
                        { MonitoringResources.Dimension1, centreId },
                        { MonitoringResources.Dimension2, centreName },
                        { MonitoringResources.Dimension3, searchTerm }
                    });
            });
        }

        /// <summary>
        /// Raw codes are sent next to names looked up by the private mappers. For example,
        /// WorkspaceTypeId 4000 sends "4000" and "MeetingRoom", and RoomTypeId 1002 sends "1002"
        /// and "SharedDesk".
        /// </summary>
        public void BookingLocationSearchRoomOptionSelectedTelemetry(
            BookingSearchTelemetryModel bookingSearchTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventAction = EventName.LocationSearchRoomOptionSelected;
                // The model is dereferenced without a null check. A null model throws inside the
                // handler, so the event is simply not sent.
                telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, eventAction},
                    {MonitoringResources.WorkspaceTypeId, $"{bookingSearchTelemetryModel.WorkspaceTypeId}" },
                    {MonitoringResources.WorkspaceTypeValue, GetProductTypeName(bookingSearchTelemetryModel.WorkspaceTypeId) },
                    {MonitoringResources.Dimension1, $"{bookingSearchTelemetryModel.CentreId}" },
                    {MonitoringResources.Dimension2, bookingSearchTelemetryModel.CentreName },
                    {MonitoringResources.Label1, $"{bookingSearchTelemetryModel.RoomTypeId}" },
                    {MonitoringResources.Label1Value, GetProductVariantName(bookingSearchTelemetryModel.RoomTypeId)},
                });
            });
        }

        /// <summary>
        /// Sends the review screen: currency, workspace type, total price, centre, room
        /// configuration, slot inventory id, capacity and slot price. Every lookup uses ?. from the
        /// model down, so a missing part sends null for its keys instead of throwing.
        /// </summary>
        public void BookingLocationSearchReviewScreenTelemetry(
          ReservationModel reservationModel,
          TimeSlot slot)
        {
            TryCatchHandlerInvoke(() =>
            {
                // Workspace is read once, so all workspace-based keys below come from the same
                // object.
                WorkspaceAvailability workspace = reservationModel?.Workspace;
                string eventAction = EventName.LocationSearchReviewScreen;
                // Dimension4 and SlotPrice add AmountExTax and Tax as nullable decimals and then
                // apply GetValueOrDefault. A missing price therefore sends "0" rather than null;
                // for example, 80 plus 16 sends "96".
                telemetryService.TrackAnalyticsEvent(eventAction,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventAction },
                        { MonitoringResources.Label3Value, workspace?.Price?.Currency?.Id },
                        { MonitoringResources.WorkspaceTypeId, workspace?.Type?.Id.ToString() },
                        { MonitoringResources.WorkspaceTypeValue, workspace?.Type?.TypeName },
                        { MonitoringResources.Dimension4, (workspace?.Price?.AmountExTax + workspace?.Price?.Tax).GetValueOrDefault().ToString() },
                        { MonitoringResources.Dimension1, reservationModel?.Centre?.CentreNumber.ToString() },
                        { MonitoringResources.Dimension2, reservationModel?.Centre?.Name },
                        { MonitoringResources.Label1, workspace?.RoomConfiguration?.Id.ToString() },
                        { MonitoringResources.Label1Value, workspace?.RoomConfiguration?.Name },
                        { MonitoringResources.InventoryId, slot?.InventoryId.ToString() },
                        { MonitoringResources.Capacity, workspace?.Capacity.ToString() },
                        { MonitoringResources.SlotPrice,  (slot?.Price?.AmountExTax + slot?.Price?.Tax).GetValueOrDefault().ToString() }
                    });
            });
        }

        /// <summary>
        /// Adding and removing a service share TrackServiceEvent and differ only in event name.
        /// </summary>
        public void BookingLocationSearchServiceAddedTelemetry(
          ServiceModel service,
          BookingModel booking)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackServiceEvent(EventName.LocationSearchServiceAdded, service, booking);
            });
        }

        /// <summary>
        /// Same payload as the service added event, under the removed event name.
        /// </summary>
        public void BookingLocationSearchServiceRemovedTelemetry(
          ServiceModel service,
          BookingModel booking)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackServiceEvent(EventName.LocationSearchServiceRemoved, service, booking);
            });
        }

        /// <summary>
        /// Builds the payload from the model's reservation and recurrence fields. Dimension4
        /// applies GetValueOrDefault like the review screen, so a missing price gives "0", and the
        /// end date uses the shared short-date pattern or is null when absent.
        /// </summary>
        public void BookingLocationSearchRecurrenceAddedTelemetry(
            RecurrenceBookingTelemetryModel recurrenceBookingTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                // The event name is read from EventName twice, for the call and for EventAction.
                // Both uses must keep the same constant.
                telemetryService.TrackAnalyticsEvent(EventName.LocationSearchRecurrenceAdded, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.LocationSearchRecurrenceAdded},
                    {MonitoringResources.Label3Value, recurrenceBookingTelemetryModel?.Reservation?.Workspace?.Price?.Currency?.Id},
                    {MonitoringResources.WorkspaceTypeId, recurrenceBookingTelemetryModel?.Reservation?.Workspace?.Type?.Id.ToString() },
                    {MonitoringResources.WorkspaceTypeValue, recurrenceBookingTelemetryModel?.Reservation?.Workspace?.Type?.Name },
                    {MonitoringResources.Dimension4, (recurrenceBookingTelemetryModel?.Reservation?.Workspace?.Price?.AmountExTax + recurrenceBookingTelemetryModel?.Reservation?.Workspace?.Price?.Tax).GetValueOrDefault().ToString() },
                    {MonitoringResources.RecurrenceType, recurrenceBookingTelemetryModel?.BookingRecurrenceType.ToString() },
                    {MonitoringResources.RecurrencePattern, recurrenceBookingTelemetryModel.GetRecurrencePattern() },
                    {MonitoringResources.RecurrenceEndDate, recurrenceBookingTelemetryModel?.EndDate?.ToString(MonitoringResources.ToStringShortDateFormat) },
                    {MonitoringResources.TimeSlotsCount, recurrenceBookingTelemetryModel?.TimeSlotsCount.ToString() }
                });
            });
        }

        /// <summary>
        /// Sends the workspace currency and type plus the running total after a slot is added.
        /// </summary>
        public void BookingLocationSearchTimeslotAddedTelemetry(
            ReservationModel reservationModel, Price bookingPrice, TimeSlot slot)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.LocationSearchSlotAdded;
                // The booking total is computed in nullable decimal. The slot part falls back to 0
                // when the slot or its price is missing, but a null bookingPrice makes the whole
                // sum null, which ToString turns into an empty string. For example, 100 + 20
                // booking plus 10 + 2 slot gives "132".
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Label3Value, reservationModel?.Workspace?.Price?.Currency?.Id },
                        { MonitoringResources.WorkspaceTypeId, reservationModel?.Workspace?.Type?.Id.ToString() },
                        { MonitoringResources.WorkspaceTypeValue, reservationModel?.Workspace?.Type.TypeName },
                        { MonitoringResources.Dimension4, (bookingPrice?.AmountExTax + bookingPrice?.Tax
                         + ((slot?.Price?.AmountExTax + slot?.Price?.Tax) ?? 0m)).ToString() }
                    });
            });
        }

        public void BookingLocationSearchPaymentMethodReviewTelemetry(
          ReservationModel reservationModel,
          Price bookingPrice,
          PaymentMethodType paymentMethodType)
        {
            TryCatchHandlerInvoke(() =>
            {
                string eventName = EventName.LocationSearchPaymentMethodReview;
                // Dimension4 here has no GetValueOrDefault. A missing booking price therefore
                // sends an empty string, because Nullable.ToString returns "" when there is no
                // value, while the review screen would send "0".
                telemetryService.TrackAnalyticsEvent(eventName,
                    new Dictionary<string, string>
                    {
                        { MonitoringResources.EventAction, eventName },
                        { MonitoringResources.Label3Value, reservationModel?.Workspace?.Price?.Currency.Id },
                        { MonitoringResources.WorkspaceTypeId, reservationModel?.Workspace?.Type?.Id.ToString() },
                        { MonitoringResources.WorkspaceTypeValue, reservationModel?.Workspace?.Type?.Name },
                        { MonitoringResources.Dimension4, (bookingPrice?.AmountExTax + bookingPrice?.Tax).ToString() },
                        { MonitoringResources.PaymentMethodTypeId, $"{(int)paymentMethodType}" },
                        { MonitoringResources.PaymentMethodTypeValue, $"{paymentMethodType}" }
                    });
            });
        }

        /// <summary>
        /// The model is forwarded as received. Unlike RefundTelemetry, no brand is stamped on it.
        /// </summary>
        public void PurchaseTelemetry(EcommerceDataTelemetryModel ecommerceDataTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.SendEcommercePurchaseTelemetry(ecommerceDataTelemetryModel);
            });
        }

        public void RefundTelemetry(EcommerceDataTelemetryModel ecommerceDataTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                // Stamps the current brand onto the caller's model before sending, which changes
                // that object for the caller too. A null model is passed through unchanged.
                if (ecommerceDataTelemetryModel != null)
                {
                    ecommerceDataTelemetryModel.ItemBrand = brand;
                }

                // The refund call is made even when the model is null.
                telemetryService.SendEcommerceRefundTelemetry(ecommerceDataTelemetryModel);
            });
        }

        /// <summary>
        /// Both help node ids are sent as given under the HelpSection from and to keys.
        /// </summary>
        public void HelpSectionRequestSuccessTelemetry(string fromNodeId, string toNodeId)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.HelpSectionSuccess, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.HelpSectionSuccess},
                    {MonitoringResources.HelpSectionFromId, fromNodeId},
                    {MonitoringResources.HelpSectionToId, toNodeId}
                });
            });
        }

        /// <summary>
        /// The five membership screens all use TrackMembershipEvent with the same model, so they
        /// send the same keys.
        /// </summary>
        public void MembershipViewSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMembershipEvent(EventName.MembershipViewSuccess, membershipTelemetryModel);
            });
        }

        /// <summary>
        /// Same payload as the membership view event, under the benefits event name.
        /// </summary>
        public void MembershipViewBenefitsSuccessTelemetry(
          MembershipTelemetryModel membershipTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMembershipEvent(EventName.MembershipViewBenefitsSuccess, membershipTelemetryModel);
            });
        }

        /// <summary>
        /// Same payload as the membership view event, under the QR event name.
        /// </summary>
        public void MembershipViewQrSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMembershipEvent(EventName.MembershipViewQrSuccess, membershipTelemetryModel);
            });
        }

        /// <summary>
        /// Same payload as the membership view event, under the expired event name.
        /// </summary>
        public void MembershipViewExpiredSuccessTelemetry(
          MembershipTelemetryModel membershipTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMembershipEvent(EventName.MembershipViewExpiredSuccess, membershipTelemetryModel);
            });
        }

        /// <summary>
        /// Same payload as the membership view event, under the scroll event name.
        /// </summary>
        public void MembershipScrollThroughSuccessTelemetry(
          MembershipTelemetryModel membershipTelemetryModel)
        {
            TryCatchHandlerInvoke(() =>
            {
                TrackMembershipEvent(EventName.MembershipScrollThroughSuccess, membershipTelemetryModel);
            });
        }

        /// <summary>
        /// Both language values are sent as given under the old and new language keys.
        /// </summary>
        public void LanguageChangedRequestSuccessTelemetry(
          string oldLanguage,
          string newLanguage)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.LanguageChangedSuccess, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.LanguageChangedSuccess},
                    {MonitoringResources.LanguageChangedRequestOld, oldLanguage},
                    {MonitoringResources.LanguageChangedRequestNew, newLanguage}
                });
            });
        }

        /// <summary>
        /// centreName is sent without WithMaxLength here, unlike the favourite and enquiry events.
        /// </summary>
        public void CentreDetailsViewSuccessTelemetry(int centreId, string centreName)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.CentreDetailsViewSuccess, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.CentreDetailsViewSuccess},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName}
                });
            });
        }

        /// <summary>
        /// agreementProduct is mapped to a ProductType name under BusinessContinuityType; for
        /// example, 3000 sends "VirtualOffice". serviceCost and voProductAvailable are sent as
        /// plain integers under Value and Value2.
        /// </summary>
        public void BusinessContinuityOptOutSelected(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct,
          int serviceCost,
          int voProductAvailable)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.BusinessContinuityOptOutSelected, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.BusinessContinuityOptOutSelected},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso, centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)},
                    {MonitoringResources.Value, $"{serviceCost}"},
                    {MonitoringResources.Value2, $"{voProductAvailable}"}
                });
            });
        }

        /// <summary>
        /// Instead of Value2, this event adds VoProductCost and a variant name for voProduct. For
        /// example, voProduct 16 sends "VirtualAddress" under ProductType.
        /// </summary>
        public void BusinessContinuitySilentOptOutSelected(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct,
          int serviceCost,
          int voProduct,
          int voProductCost)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.BusinessContinuitySilentOptOutSelected, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.BusinessContinuitySilentOptOutSelected},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso, centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)},
                    {MonitoringResources.Value, $"{serviceCost}"},
                    {MonitoringResources.VoProductCost, $"{voProductCost}"},
                    {MonitoringResources.ProductType, GetProductVariantName(voProduct)}
                });
            });
        }

        /// <summary>
        /// Sends the same keys as the opt-out event, so only the event name tells them apart.
        /// </summary>
        public void BusinessContinuityOptInSelected(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct,
          int serviceCost,
          int voProductAvailable)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.BusinessContinuityOptInSelected, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.BusinessContinuityOptInSelected},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso,centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)},
                    {MonitoringResources.Value, $"{serviceCost}"},
                    {MonitoringResources.Value2, $"{voProductAvailable}"}
                });
            });
        }

        /// <summary>
        /// Sends Value2 from voProductAvailable but no Value key, unlike the opt-in and opt-out
        /// events.
        /// </summary>
        public void AgreementEndRequestWorkspaceRecoveryEnquiry(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct,
          int voProductAvailable,
          int businessContinuityPurchased)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.CancelAgreementRecoveryProductEnquiry, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.CancelAgreementRecoveryProductEnquiry},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso, centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)},
                    {MonitoringResources.Value2, $"{voProductAvailable}"}
                });
            });
        }

        /// <summary>
        /// Adds BusinessContinuityPurchased as an integer and selectedProduct as given to the usual
        /// centre, country and product type keys.
        /// </summary>
        public void AgreementEndRequestAddProducts(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct,
          int businessContinuityPurchased,
          string selectedProduct)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.CancelAgreementAfterBuySelectionAddProducts, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.CancelAgreementAfterBuySelectionAddProducts},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso, centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)},
                    {MonitoringResources.BusinessContinuityPurchased, $"{businessContinuityPurchased}"},
                    {MonitoringResources.SelectedProduct, selectedProduct}
                });
            });
        }

        /// <summary>
        /// Sends only the centre, the country and the mapped product type name.
        /// </summary>
        public void AgreementEndRequestViewRetainerbalance(
          int centreId,
          string centreName,
          string centreCountryIso,
          int agreementProduct)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.ViewRetainerBalance, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.ViewRetainerBalance},
                    {MonitoringResources.Dimension1, $"{centreId}"},
                    {MonitoringResources.Dimension2, centreName},
                    {MonitoringResources.CentreCountryIso, centreCountryIso},
                    {MonitoringResources.BusinessContinuityType, GetProductTypeName(agreementProduct)}
                });
            });
        }

        /// <summary>
        /// ClickSource is always the ScreenTile resource. The from and to values are sent without
        /// WithMaxLength.
        /// </summary>
        public void TileClickSuccessTelemetry(string from, string to)
        {
            TryCatchHandlerInvoke(() =>
            {
                telemetryService.TrackAnalyticsEvent(EventName.TileClickSuccess, new Dictionary<string, string>
                {
                    {MonitoringResources.EventAction, EventName.TileClickSuccess},
                    {MonitoringResources.NavigationFrom, from},
                    {MonitoringResources.NavigationTo, to},
                    {MonitoringResources.ClickSource, MonitoringResources.ScreenTile}
                });
            });
        }

        /// <summary>
        /// Runs outside TryCatchHandlerInvoke, so any exception from the page or the service
        /// reaches the caller, and a null page throws NullReferenceException. Screen views carry no
        /// EventAction entry. ScreenClass is the runtime type name, so a subclass named LoginPage
        /// sends "LoginPage", not "Page".
        /// </summary>
        public void ScreenViewTelemetry(Page page)
        {
            telemetryService.TrackAnalyticsEvent(EventName.ScreenView, new Dictionary<string, string>
            {
                {MonitoringResources.ScreenClass, page.GetType().Name},
                {MonitoringResources.ScreenName, page.Title}
            });
        }

        /// <summary>
        /// Overload for screens without a Page object. It sends the same two keys and also runs
        /// unwrapped.
        /// </summary>
        public void ScreenViewTelemetry(string screenClass, string screenName)
        {
            telemetryService.TrackAnalyticsEvent(EventName.ScreenView, new Dictionary<string, string>
            {
                {MonitoringResources.ScreenClass, screenClass},
                {MonitoringResources.ScreenName, screenName}
            });
        }

        /// <summary>
        /// Runs without TryCatchHandlerInvoke, like every new-membership method, so failures reach
        /// the caller.
        /// </summary>
        public void NewMembershipStep1CountrySelected(string countryIso)
        {
            // The purchase type is fixed to NewMembershipVariant here, because step 1 happens
            // before a plan exists.
            telemetryService.TrackAnalyticsEvent(EventName.MembershipNewVariantStep1Next, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.MembershipNewVariantStep1Next},
                {MonitoringResources.NewMembershipCountry, countryIso},
                {MonitoringResources.DataDimension5, $"{MembershipPurchaseType.NewMembershipVariant}"}
            });
        }

        /// <summary>
        /// Sends the MembershipNewVariantStep2NotEligible event name and no country.
        /// </summary>
        public void NewMembershipStep1NotEligible(
          MembershipPurchaseType purchaseType)
        {
            // Unlike the other step-1 events, the purchase type comes from the caller.
            telemetryService.TrackAnalyticsEvent(EventName.MembershipNewVariantStep2NotEligible, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.MembershipNewVariantStep2NotEligible},
                {MonitoringResources.DataDimension5, $"{purchaseType}"}
            });
        }

        /// <summary>
        /// Same keys as the country-selected event, under the country-not-available event name.
        /// </summary>
        public void NewMembershipStep1CountryNotAvailable(string countryIso)
        {
            telemetryService.TrackAnalyticsEvent(EventName.MembershipNewVariantStep1CountryNotAvailable, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.MembershipNewVariantStep1CountryNotAvailable},
                {MonitoringResources.NewMembershipCountry, countryIso},
                {MonitoringResources.DataDimension5, $"{MembershipPurchaseType.NewMembershipVariant}"}
            });
        }

        /// <summary>
        /// Steps 2 to 4 and the step-4 failure all use TrackNewMembershipEvent, so they send the
        /// same nine keys and differ only in event name.
        /// </summary>
        public void NewMembershipStep2PlanSelected(NewMembershipTelemetryModel newMembership)
        {
            TrackNewMembershipEvent(EventName.MembershipNewVariantStep2Next, newMembership);
        }

        /// <summary>
        /// Same payload as the plan-selected step, under the step 3 event name.
        /// </summary>
        public void NewMembershipStep3PurchaseReview(NewMembershipTelemetryModel newMembership)
        {
            TrackNewMembershipEvent(EventName.MembershipNewVariantStep3Complete, newMembership);
        }

        /// <summary>
        /// Same payload as the earlier steps, under the completed event name.
        /// </summary>
        public void NewMembershipStep4PurchaseCompleted(NewMembershipTelemetryModel newMembership)
        {
            TrackNewMembershipEvent(EventName.MembershipNewVariantStep4Complete, newMembership);
        }

        /// <summary>
        /// Same payload as the completed event, under the failure event name.
        /// </summary>
        public void NewMembershipStep4PurchaseFail(NewMembershipTelemetryModel newMembership)
        {
            TrackNewMembershipEvent(EventName.MembershipNewVariantStep4Fail, newMembership);
        }

        /// <summary>
        /// The service names are joined into one string with the separator literal between each
        /// pair. An empty sequence gives an empty string, and a null sequence makes string.Join
        /// throw ArgumentNullException, which nothing here catches.
        /// </summary>
        public void ServicesEnquirySuccess(IEnumerable<string> services)
        {
            telemetryService.TrackAnalyticsEvent(EventName.ServicesEnquirySuccess, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.ServicesEnquirySuccess},
                {MonitoringResources.Services, string.Join(", \n ●¬ ", services)}
            });
        }

        /// <summary>
        /// customerTypeId is null-propagated, so a missing type sends null. The centre id goes
        /// under Dimension1 and the country under NewMembershipCountry.
        /// </summary>
        public void BusinessSavingsBanner(string countryIso, int centreId, int? customerTypeId)
        {
            telemetryService.TrackAnalyticsEvent(EventName.BusinessSavingsBanner, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.BusinessSavingsBanner},
                {MonitoringResources.NewMembershipCountry, countryIso},
                {MonitoringResources.Dimension1, centreId.ToString()},
                {MonitoringResources.DataDimension1, customerTypeId?.ToString()}
            });
        }

        /// <summary>
        /// discountPercentage is formatted with the invariant culture, so 12.5 is sent as "12.5"
        /// whatever the device locale, and null sends null. vendorLogo and category are sent as
        /// given.
        /// </summary>
        public void BusinessSavingsVendorDiscount(string countryIso, int centreId, int? customerTypeId, string vendorLogo, double? discountPercentage, string category)
        {
            telemetryService.TrackAnalyticsEvent(EventName.BusinessSavingsVendorDiscount, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.BusinessSavingsVendorDiscount},
                {MonitoringResources.NewMembershipCountry, countryIso},
                {MonitoringResources.Dimension1, centreId.ToString()},
                {MonitoringResources.DataDimension1, customerTypeId?.ToString()},
                {MonitoringResources.DataDimension2, vendorLogo},
                {MonitoringResources.DataDimension3, category},
                {MonitoringResources.DataDimension4, discountPercentage?.ToString(CultureInfo.InvariantCulture)}
            });
        }

        /// <summary>
        /// Shares the country, centre and customer type keys with the other business-savings events
        /// and adds dealsCta as given.
        /// </summary>
        public void BusinessSavingsDealsAndSavings(string countryIso, int centreId, int? customerTypeId, string dealsCta)
        {
            telemetryService.TrackAnalyticsEvent(EventName.BusinessSavingsDealsAndSavings, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, EventName.BusinessSavingsDealsAndSavings},
                {MonitoringResources.NewMembershipCountry, countryIso},
                {MonitoringResources.Dimension1, centreId.ToString()},
                {MonitoringResources.DataDimension1, customerTypeId?.ToString()},
                {MonitoringResources.DealsCta, dealsCta}
            });
        }

        /// <summary>
        /// Runs one tracking action and swallows any exception, so analytics can never break the
        /// screen that calls it. CallerMemberName is filled in where this method is called, which
        /// is the public method body and not the lambda, so the trace names the public telemetry
        /// method.
        /// </summary>
        private void TryCatchHandlerInvoke(Action action, [CallerMemberName] string methodName = "")
        {
            try
            {
                action.Invoke();
            }
            catch (Exception ex)
            {
                // Reporting the failure goes through the same telemetry service that may have just
                // thrown, so it gets its own try/catch. Without it, a second failure would escape
                // to the caller.
                try
                {
                    // The trace is sent before the error. If the trace call throws, TrackError is
                    // skipped and both reports are lost for that failure.
                    telemetryService.TrackTraceEvent(EventName.TrackAnalyticsError,
                        new Dictionary<string, string>
                        {
                            { MonitoringResources.MethodName, methodName }
                        });
                    telemetryService.TrackError(ex);
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Shared by member add and member removal, so both events send the same set of keys.
        /// </summary>
        private void TrackMemberEvent(
          string eventAction,
          string companyId,
          string companyName,
          bool isAdmin,
          UploadType uploadType)
        {
            // isAdmin chooses between ACCOUNT_ADMIN and ACCOUNT_USER. Both the numeric value and
            // the name are sent, so the same enum value must feed both.
            MemberAccessType memberAccessType = isAdmin ? MemberAccessType.ACCOUNT_ADMIN : MemberAccessType.ACCOUNT_USER;
            // For example, isAdmin true sends the number of ACCOUNT_ADMIN under MemberAccessTypeId
            // and "ACCOUNT_ADMIN" under Dimension7. companyName is sent without WithMaxLength,
            // whereas CompanyAddedSuccessTelemetry shortens it.
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventAction },
                { MonitoringResources.MemberAccessTypeId, $"{(int)memberAccessType}" },
                { MonitoringResources.Dimension7, memberAccessType.ToString() },
                { MonitoringResources.CompanyId, companyId },
                { MonitoringResources.CompanyName, companyName },
                { MonitoringResources.UploadTypeId, $"{(int)uploadType}" },
                { MonitoringResources.UploadTypeValue, uploadType.ToString() }
            });
        }

        /// <summary>
        /// Shared by the invoice download, upload and tax-details events. A missing date sends
        /// null.
        /// </summary>
        private void TrackInvoiceEvent(string eventAction, string invoiceId, DateTime? date)
        {
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventAction },
                { MonitoringResources.InvoiceId, invoiceId },
                { MonitoringResources.InvoiceDate, date?.ToString(MonitoringResources.ToStringShortDateFormat) }
            });
        }

        /// <summary>
        /// Sends both the numeric entity type and its name.
        /// </summary>
        private void TrackInvitationEvent(string eventAction, EntityType entityType)
        {
            // For example, an EntityType member with the value 2 sends "2" under EntityTypeId and
            // its name under EntityTypeValue.
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventAction },
                { MonitoringResources.EntityTypeId, $"{(int)entityType}" },
                { MonitoringResources.EntityTypeValue, entityType.ToString() }
            });
        }

        /// <summary>
        /// Sends the action type as number and name, so add and remove reports share the same two
        /// keys.
        /// </summary>
        private void TrackNetworkDeviceEvent(string eventAction, ActionType actionType)
        {
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventAction },
                { MonitoringResources.ActionTypeId, $"{(int)actionType}" },
                { MonitoringResources.ActionTypeValue, actionType.ToString() }
            });
        }

        /// <summary>
        /// Uses the same EntityType and PaymentMethodType keys as the invitation and invoice
        /// payment events, so those enums are reported under the same keys across events.
        /// </summary>
        private void TrackPaymentMethodEvent(string eventName, EntityType entityType, PaymentMethodType paymentMethodType)
        {
            telemetryService.TrackAnalyticsEvent(eventName, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventName },
                { MonitoringResources.EntityTypeId, $"{(int)entityType}" },
                { MonitoringResources.EntityTypeValue, $"{entityType}" },
                { MonitoringResources.PaymentMethodTypeId, $"{(int)paymentMethodType}" },
                { MonitoringResources.PaymentMethodTypeValue, $"{paymentMethodType}" }
            });
        }

        /// <summary>
        /// Deposit events carry only the centre id and name, and the name is not length-limited.
        /// </summary>
        private void TrackDepositEvent(string eventAction, int centreId, string centreName)
        {
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, eventAction },
                { MonitoringResources.Dimension1, centreId.ToString() },
                { MonitoringResources.Dimension2, centreName}
            });
        }

        /// <summary>
        /// Every property uses ?., so a null service or booking sends nulls rather than throwing.
        /// ItemId and ServiceId both carry service.Id. Dimension4 is interpolated, so a missing
        /// booking price becomes an empty string, and 200 plus 40 gives "240".
        /// </summary>
        private void TrackServiceEvent(string eventAction, ServiceModel service, BookingModel booking)
        {
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, eventAction},
                {MonitoringResources.WorkspaceTypeId, booking?.ProductTypeId.ToString()},
                {MonitoringResources.WorkspaceTypeValue, booking?.WorkspaceName},
                {MonitoringResources.Label3Value, service?.Price?.Currency?.Id},
                {MonitoringResources.Dimension4, $"{booking?.Price?.AmountExTax + booking?.Price?.Tax}"},
                {MonitoringResources.ItemId, service?.Id.ToString()},
                {MonitoringResources.ServiceId, service?.Id.ToString()},
                {MonitoringResources.ServiceName, service?.Name},
                {MonitoringResources.ServiceQuantity, service?.TotalQuantity.ToString()},
                {MonitoringResources.Value, service?.TotalPrice.ToString()}
            });
        }

        /// <summary>
        /// MemberAccessTypeId and Dimension7 come ready-made from the model here, whereas
        /// TrackMemberEvent derives them from a bool.
        /// </summary>
        private void TrackMembershipEvent(string eventAction, MembershipTelemetryModel membershipTelemetryModel)
        {
            // A null model throws inside the calling handler, so nothing is sent for that event.
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                { MonitoringResources.EventAction, eventAction },
                { MonitoringResources.MemberAccessTypeId, membershipTelemetryModel.MemberAccessTypeId.ToString() },
                { MonitoringResources.Dimension7, membershipTelemetryModel.MemberAccessTypeValue },
                { MonitoringResources.CompanyId, membershipTelemetryModel.CompanyId },
                { MonitoringResources.CompanyName, membershipTelemetryModel.CompanyName }
            });
        }

        /// <summary>
        /// Reads the model without null checks. A null model throws NullReferenceException, which
        /// reaches the caller because the new-membership methods are unwrapped. StartDate uses the
        /// shared short-date pattern.
        /// </summary>
        private void TrackNewMembershipEvent(string eventAction, NewMembershipTelemetryModel newMembership)
        {
            telemetryService.TrackAnalyticsEvent(eventAction, new Dictionary<string, string>
            {
                {MonitoringResources.EventAction, eventAction},
                {MonitoringResources.NewMembershipAgreementLength, newMembership.AgreementLength.ToString()},
                {MonitoringResources.Dimension1, newMembership.CentreNumber.ToString()},
                {MonitoringResources.NewMembershipCountry, newMembership.CountryIsoCode},
                {MonitoringResources.NewMembershipPrice, newMembership.PriceText},
                {MonitoringResources.NewMembershipProductUsageDays, newMembership.ProductUsageDays.ToString()},
                {MonitoringResources.NewMembershipProductVariant, newMembership.ProductVariantId.ToString()},
                {MonitoringResources.DataDimension5, newMembership.PurchaseType.ToString()},
                {MonitoringResources.NewMembershipStartDate, newMembership.StartDate.ToString(MonitoringResources.ToStringShortDateFormat)}
            });
        }

        /// <summary>
        /// Used by the room-option and business-continuity events to turn a raw code into a
        /// ProductType member name through string interpolation.
        /// </summary>
        private string GetProductTypeName(long productType)
        {
            // Maps numeric product type codes to ProductType names. Both 8000 and 14000 map to
            // DayOffice. Any code not listed, including 0, maps to Unknown instead of throwing.
            // The parameter is long, so the int arguments widen implicitly.
            return productType switch
            {
                1000 => $"{ProductType.Office}",
                2000 => $"{ProductType.Coworking}",
                3000 => $"{ProductType.VirtualOffice}",
                4000 => $"{ProductType.MeetingRoom}",
                7000 => $"{ProductType.BusinessLounge}",
                8000 => $"{ProductType.DayOffice}",
                10000 => $"{ProductType.EventSpace}",
                14000 => $"{ProductType.DayOffice}",
                15000 => $"{ProductType.Membership}",
                _ => $"{ProductType.Unknown}"
            };
        }

        /// <summary>
        /// For example, 15003 returns "Deluxe", and 1003, which is not listed, returns "Unknown".
        /// </summary>
        private string GetProductVariantName(int roomType)
        {
            // Maps numeric room or product variant codes to ProductVariantType names. The codes 1,
            // 4, 8 and 16 are matched only as exact values, so a combined value such as 5 maps to
            // Unknown.
            return roomType switch
            {
                1000 => $"{ProductVariantType.PrivateOffice}",
                1001 => $"{ProductVariantType.PrivateFixedDesk}",
                1002 => $"{ProductVariantType.SharedDesk}",
                1 => $"{ProductVariantType.VirtualExternal}",
                4 => $"{ProductVariantType.VirtualIWG}",
                8 => $"{ProductVariantType.VirtualAnswering}",
                16 => $"{ProductVariantType.VirtualAddress}",
                15002 => $"{ProductVariantType.Standard}",
                15003 => $"{ProductVariantType.Deluxe}",
                15004 => $"{ProductVariantType.StandardPlus}",
                _ => $"{ProductVariantType.Unknown}"
            };
        }

        /// <summary>
        /// Hashes an email address so the plain address never leaves the device: UTF-8 bytes, then
        /// SHA-256, then lowercase hex with no separators. The 32-byte hash always comes out as 64
        /// characters. BitConverter gives "AB-CD-…"; removing the dashes and lowercasing turns that
        /// into "abcd…". Null or empty input returns null instead of a hash, so a missing email is
        /// never sent as the hash of an empty string.
        /// </summary>
        private string EncodeString(string clearText)
        {
            if (string.IsNullOrEmpty(clearText))
            {
                return null;
            }

            // The input is not trimmed or lowercased, so "A@x" and "a@x" produce entirely
            // different hashes.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(clearText);
            byte[] hash;
            // A new SHA256 instance is created and disposed on each call, so no hash object is
            // shared between calls.
            using (var hashAlgorithm = SHA256.Create())
            {
                hash = hashAlgorithm.ComputeHash(bytes);
            }

            // For example, a hash whose first bytes are 0xAB and 0x01 starts with "ab01".
            return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
        }
    }
}
