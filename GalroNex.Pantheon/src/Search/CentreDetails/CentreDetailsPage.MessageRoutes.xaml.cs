/*
 * Routes view-model messages about a centre to device and navigation actions on the centre details
 * page. RegisterMessageRoutes subscribes three handlers under message names from
 * ViewModelMessages, and DeregisterMessageRoutes removes them. Each handler reads the centre model
 * carried in the message, then either pushes a page, hands off to email, phone, map or web
 * helpers, or sends a standard information alert when required data is absent.
 * CreateOpeningHoursItem builds one bound row for an opening-hours list, using FindResource and
 * GetStartTextAlignment for styling and alignment.
 */
using System;
using GalroNex.Pantheon.Common.Common.Utils;
using GalroNex.Pantheon.Common.Constants;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers.WebPage;
using GalroNex.Pantheon.Core.Constants.Directions;
using GalroNex.Pantheon.Core.Constants.Web;
using GalroNex.Pantheon.Core.ManagerInterfaces.Common;
using GalroNex.Pantheon.Core.ManagerInterfaces.Map;
using GalroNex.Pantheon.Core.ManagerInterfaces.Network;
using GalroNex.Pantheon.Core.ManagerInterfaces.ViewModels.Common;
using GalroNex.Pantheon.Core.ManagerInterfaces.ViewModels.Search;
using GalroNex.Pantheon.Core.Messages.Common.Interfaces;
using GalroNex.Pantheon.Core.Messages.Search;
using GalroNex.Pantheon.Core.Messages.Search.Interfaces;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails.Interfaces;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.Enums;
using GalroNex.Pantheon.Models.Models.Directions;
using GalroNex.Pantheon.Models.Models.Search.Enums;
using GalroNex.Pantheon.Ui.Common.Constants;
using GalroNex.Pantheon.Ui.LanguageResources.Controls;
using GalroNex.Pantheon.Ui.Platforms.Common.ManagerInterfaces.Actions;
using GalroNex.Pantheon.Ui.ViewModels.Common.ManagerInterfaces.Location;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class CentreDetailsPage : BaseContentPage<CentreDetailsPageViewModel>
    {

        /// <summary>
        /// Each subscription is keyed by this page and a message name, with a CentreDetailsModel
        /// payload, so the handlers can use the page's Navigation and device access;
        /// DeregisterMessageRoutes is the counterpart that removes them.
        /// </summary>
        protected override void RegisterMessageRoutes()
        {
            MessageCenter.Subscribe<ICentreActionMessage, CentreDetailsModel>(
                this,
                ViewModelMessages.ActionModel,
                ProcessAction
            );
            MessageCenter.Subscribe<IOpeningTimesRequestMessage, CentreDetailsModel>(
                this,
                ViewModelMessages.ShowOpeningTimes,
                ProcessShowOpeningTimes
            );
            MessageCenter.Subscribe<IAddressRequestMessage, CentreDetailsModel>(
            this,
            ViewModelMessages.ShowAddress,
            ProcessShowAddress
            );
        }

        /// <summary>
        /// Chooses the behaviour by message.Action; an action value with no matching case does
        /// nothing.
        /// </summary>
        void ProcessAction(object sender, ICentreActionMessage message)
        {
            switch (message.Action)
            {
                case CentreDetailsPageAction.Email:
                    // An email client is opened only for a non-empty address; the subject fills a
                    // translated template with the stored new-enquiries count, which is 0 when the
                    // preference has never been set, so a stored 3 yields the template with 3
                    // inserted.
                    if (!string.IsNullOrEmpty(message.Payload.Email))
                        EmailUtils.LaunchDefaultEmailClient(
                            message.Payload.Email,
                            "",
                            string.Format(
                                Translate.Email_Subject_New_Enquiry_Count,
                                Preferences.Get(PreferenceKeys.NEW_ENQURIES_QTY, 0)
                            )
                        );
                        break;
                case CentreDetailsPageAction.Call:
                    // TelephoneUtils receives the number, its country code, the view model as
                    // IActionMessageServices and this page, so it can report back through the view
                    // model.
                    IPrimaryTelephoneNumberModel primaryNumber = message.Payload.PrimaryTelephoneNumber;
                    if (PrimaryTelephoneNumberHasValue(primaryNumber) && null!= primaryNumber)
                    {
                        TelephoneUtils.AttemptToCall(primaryNumber.Number, primaryNumber.CountryCode , (IActionMessageServices)this.ViewModel, Id, this);
                    }
                    else
                    {
                        // A missing or empty primary number leads to an information alert rather
                        // than a call attempt.
                        MessageCenter.SendMessage<IStandardAlertMessage>(this, ViewModelMessages.StandardAlert,
                            new StandardAlertMessage(Translate.Error_ContactingCall, AlertMessageType.Information));
                    }
                    break;
                case CentreDetailsPageAction.ViewAddress:
                    Address address = message.Payload.Address;
                    if (null != address)
                    {
                        // On iOS an open popup is dismissed before the address is handed to the
                        // external opener.
                        if (DeviceInfo.Platform == DevicePlatform.iOS)
                        {
                            this.Navigation.PopPopupAsync();
                        }
                        AttemptToOpenByAddress(address);
                    }
                    else
                    {
                        // With no address, the user sees an information alert instead.
                        MessageCenter.SendMessage<IStandardAlertMessage>(this, ViewModelMessages.StandardAlert,
                            new StandardAlertMessage(
                                Translate.Error_ContactingCentreAddress,
                                AlertMessageType.Information
                            ));
                    }
                    break;
                case CentreDetailsPageAction.StartNavigationToCentre:
                    // The whole payload is passed, so AttemptToOpenDirectionOnMap can use any
                    // centre fields it needs for directions.
                    AttemptToOpenDirectionOnMap(message.Payload);
                    break;
                case CentreDetailsPageAction.VisitWebsite:
                    // Only the website value is passed on to the web helper.
                    AttemptToOpenWebsite(message.Payload.Website);
                    break;
            }
        }

        void ProcessShowOpeningTimes(object sender, IOpeningTimesRequestMessage message)
        {
            // The opening times page is pushed only when the payload has opening hours; otherwise
            // the request is dropped without feedback.
            if (null != message.Payload.OpeningHours)
            {
                this.Navigation.PushAsync(
                        new OpeningTimesPage(
                            message.Payload.OpeningHours,
                            new OpeningTimesPageViewModel(),
                            CentreDetailsPageTranslations.Opening_Times,
                            message.Payload.Name,
                            string.Format(
                                TranslationConstants.DayAndDate2,
                                TranslationConstants.Today,
                                DateTime.Now.GetCentreTime().ToLocalDayMonthDateUKFormat()
                            )
                        )
                    );
            }
        }

        void ProcessShowAddress(object sender, IAddressRequestMessage message)
        {
            // Both the address and the primary telephone number must be present, or no page is
            // shown.
            if (null != message.Payload.Address && null != message.Payload.PrimaryTelephoneNumber)
            {
                this.Navigation.PushAsync(
                        new CentreAddressPage(
                            message.Payload.Address,
                            message.Payload.PrimaryTelephoneNumber,
                            ((CentreDetailsPageViewModel)this.BindingContext).BackButtonCommand
                        )
                    );
            }
        }
        protected override void DeregisterMessageRoutes()
        {
            // Each removal uses the same page and message name as the matching subscription in
            // RegisterMessageRoutes.
            MessageCenter.Unsubscribe<ICentreActionMessage, CentreDetailsModel>(this, ViewModelMessages.ActionModel);
            MessageCenter.Unsubscribe<IOpeningTimesRequestMessage, OpeningHours>(this, ViewModelMessages.ShowOpeningTimes);
            MessageCenter.Unsubscribe<IAddressRequestMessage, AddressPageParameter>(
                this,
                ViewModelMessages.ShowAddress
            );
        }

        /// <summary>
        /// The returned view reads Name, OpeningTime and ClosingTime from whatever item becomes its
        /// BindingContext, so it suits a list template where each row is bound to one day's hours.
        /// </summary>
        View CreateOpeningHoursItem()
        {
            StackLayout itemContainer = new StackLayout
            {
                StyleId = "itemContiner",
                Orientation = StackOrientation.Horizontal,
                Spacing = 10d
            };

            // The fixed 110 width on the day label lines up the time column across rows.
            Label dayLabel = new Label
            {
                HorizontalTextAlignment = GetStartTextAlignment(),
                MinimumWidthRequest = 110d,
                Style = (Style)FindResource("BodyTextGray"),
                WidthRequest = 110d
            };
            dayLabel.SetBinding(
                Label.TextProperty,
                new Binding("Name", converter: (IValueConverter)FindResource("StringToTranslatedDayName"))
            );
            itemContainer.Children.Add(dayLabel);

            // A new converter is made per row because its EndDate binds to that row's ClosingTime
            // through itemContainer; sharing one instance would mix closing times between rows.
            DateTimeConverter timeRangeConverter = new DateTimeConverter();
            timeRangeConverter.SetBinding(
                DateTimeConverter.EndDateProperty,
                new Binding("BindingContext.ClosingTime", source: itemContainer)
            );
            // With TimeRange set, the converter turns OpeningTime into text together with the
            // bound end time instead of converting a single time alone.
            timeRangeConverter.SetValue(DateTimeConverter.TimeRangeProperty, true);

            Label timeLabel = new Label
            {
                HorizontalTextAlignment = GetStartTextAlignment(),
                Style = (Style)FindResource("BodyTextGray")
            };
            timeLabel.SetBinding(
                Label.TextProperty,
                new Binding("OpeningTime", converter: timeRangeConverter)
            );
            itemContainer.Children.Add(timeLabel);

            return itemContainer;
        }

        static TextAlignment GetStartTextAlignment()
        {
            // ProvideValue is called with a null service provider, so the Start alignment comes
            // from the extension's Key alone.
            return (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.Start }).ProvideValue(null);
        }

        object FindResource(string key)
        {
            // Page-level resources win over application resources with the same key.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            // When no application is current the result is null; otherwise the indexer is used
            // directly, so a key found in neither dictionary is not turned into null.
            return Application.Current?.Resources[key];
        }
    }
}
