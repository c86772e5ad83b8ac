/*
 * Drives which home page cards are shown each time the page appears. When the binding context
 * changes, the view model is pushed into the location banner and each card. OnAppearing then reads
 * each card's template data from the view model. A card whose data is null is hidden; otherwise
 * its go-to-all button settings are copied from the view model, the data is applied, and the card
 * is shown or hidden. The schedule dock also depends on calendar permission and on whether the
 * soonest event has ended. OnAppearingInit resets the loading layout and background, and
 * OnAppearingAfter hides the intro video and member service cards a second time.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Configuration.Interfaces.Services;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OperationsResults;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Extensions;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Responses.Resulted;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Calendars.Abstractions;
using Plugin.Calendars;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        public HomePage()
        {
            InitializeComponent();

            // The title is bound to TitleLocalised through the page's own binding context, so it
            // follows whichever view model is set there.
            SetBinding(TitleProperty, nameof(HomePageViewModel.TitleLocalised));
        }

        protected override void OnBindableContextChanged()
        {
            base.OnBindableContextChanged();

            HomePageViewModel viewModel = ViewModel;

            if (viewModel != null)
            {
                // Every card shares the same view model instance; when ViewModel is null the cards
                // keep whatever binding context they had before.
                HomeLocationBanner.BindingContext = viewModel;

                cardsCV.BindingContext = viewModel;
                cardBadges.BindingContext = viewModel;
                cardCalendar.BindingContext = viewModel;
                cardIntroVideo.BindingContext = viewModel;
                cardMemberService.BindingContext = viewModel;
                cardSaving.BindingContext = viewModel;
                cardSnapshot.BindingContext = viewModel;
                cardTransactions.BindingContext = viewModel;
                cardSurveys.BindingContext = viewModel;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // These two cards are hidden before the null check, so they stay hidden on every
            // appearance even when there is no view model.
            cardIntroVideo.Hide();
            cardMemberService.Hide();

            HomePageViewModel viewModel = ViewModel;
            if (viewModel == null)
                return;

            CardTemplateData cardBadgesTemplateData = viewModel.CardBadgesTemplateData;
            if (cardBadgesTemplateData != null)
            {
                cardBadgesTemplateData.ShowGoToAllButton = viewModel.ShowBadgesGoToAllButton;
                cardBadgesTemplateData.GoToAllText = viewModel.BadgesGoToAllButtonText;

                cardBadges.ApplyCardTemplateData(cardBadgesTemplateData);

                // The visibility checks avoid calling Show on a card that is already Visible, or
                // Hide on one that is not Visible.
                if (viewModel.AreAnyBadgesToView)
                {
                    if (cardBadges.Visibility != CardVisibility.Visible)
                        cardBadges.Show();
                }
                else
                {
                    if (cardBadges.Visibility == CardVisibility.Visible)
                        cardBadges.Hide();
                }
            }
            else
            {
                // With no badge data, any state other than Hidden is hidden, including a card that
                // is mid-animation in Hiding or Showing.
                if (cardBadges.Visibility != CardVisibility.Hidden)
                    cardBadges.Hide();
            }

            CardTemplateData cardSurveysTemplateData = viewModel.CardSurveysTemplateData;
            if (cardSurveysTemplateData != null)
            {
                cardSurveys.ApplyCardTemplateData(cardSurveysTemplateData);
                // Unlike the badges card, Show and Hide are called here without checking the
                // current visibility.
                cardSurveys.Show();
            }
            else
            {
                cardSurveys.Hide();
            }

            CardTemplateData soonestEventTemplateData = viewModel.SoonestEventTemplateData;
            if (soonestEventTemplateData != null)
            {
                soonestEventTemplateData.ShowGoToAllButton = viewModel.ShowEventsGoToAllButton;
                soonestEventTemplateData.GoToAllText = viewModel.CalendarEventsGoToAllButtonText;

                // Without local calendar permission the dock gets the AllowCalendarAccessText as
                // an extra argument alongside the event data.
                if (viewModel.IsCalendarLocalAccessPermissionGranted)
                    scheduleCardDock.ApplyCardTemplateData(soonestEventTemplateData);
                else
                    scheduleCardDock.ApplyCardTemplateData(soonestEventTemplateData, viewModel.AllowCalendarAccessText);

                // For example, with an end time of 10:00 UTC the event counts as ended from 10:00
                // UTC onward; a null end time goes to the else branch and shows the dock.
                if (viewModel.SoonestEventEndDateTimeUtc.HasValue &&
                    DateTime.UtcNow.IsOnOrAfter(viewModel.SoonestEventEndDateTimeUtc.Value))
                {
                    if (soonestEventTemplateData.AvailabilityText == NoEventsAvailableAbbreviation)
                    {
                        // it's already showing the availability text, so there's no need to hide+show again with an animation
                    }
                    else
                    {
                        // Once the soonest event has ended, an already Hidden dock is left in
                        // place. Visible, Hiding and Showing all go through HideWithAnimation. Any
                        // new CardVisibility value must be added here, or appearing will throw.
                        switch (scheduleCardDock.Visibility)
                        {
                            case CardVisibility.Hidden:
                                break;
                            case CardVisibility.Visible:
                            case CardVisibility.Hiding:
                            case CardVisibility.Showing:
                                scheduleCardDock.HideWithAnimation();
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
                else
                {
                    // The event has not ended or has no end time, so the dock is shown whatever
                    // its current visibility.
                    scheduleCardDock.Show();
                }
            }
            else
            {
                // No soonest event data means the dock is hidden, whether or not an earlier event
                // had ended.
                scheduleCardDock.Hide();
            }

            // Savings, snapshot and transactions follow one pattern: null data hides the card,
            // otherwise the data is applied and the card is shown without checking its current
            // state.
            CardTemplateData cardSavingTemplateData = viewModel.CardSavingTemplateData;
            if (cardSavingTemplateData != null)
            {
                cardSavingTemplateData.ShowGoToAllButton = viewModel.ShowSavingsGoToAllButton;
                cardSavingTemplateData.GoToAllText = viewModel.SavingsGoToAllButtonText;

                cardSaving.ApplyCardTemplateData(cardSavingTemplateData);
                cardSaving.Show();
            }
            else
            {
                cardSaving.Hide();
            }

            CardTemplateData cardSnapshotTemplateData = viewModel.CardSnapshotTemplateData;
            if (cardSnapshotTemplateData != null)
            {
                // The snapshot card applies its data as given, with no go-to-all settings copied
                // from the view model.
                cardSnapshot.ApplyCardTemplateData(cardSnapshotTemplateData);
                cardSnapshot.Show();
            }
            else
            {
                cardSnapshot.Hide();
            }

            CardTemplateData cardTransactionsTemplateData = viewModel.CardTransactionsTemplateData;
            if (cardTransactionsTemplateData != null)
            {
                cardTransactionsTemplateData.ShowGoToAllButton = viewModel.ShowTransactionsGoToAllButton;
                cardTransactionsTemplateData.GoToAllText = viewModel.TransactionsGoToAllButtonText;

                cardTransactions.ApplyCardTemplateData(cardTransactionsTemplateData);
                cardTransactions.Show();
            }
            else
            {
                cardTransactions.Hide();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (imageCloud.BackgroundColor == null)
                imageCloud.BackgroundColor = imageCloud.Parent is View parentView ? parentView.BackgroundColor : Color.Default;
        }

        protected override void OnAppearingInit(bool firstTime, bool firstTimeThisSession)
        {
            base.OnAppearingInit(firstTime, firstTimeThisSession);

            // Animations are switched off and the state reset to NotLoadedYet before the
            // background image is set, so the content starts from its unloaded state on each
            // appearing init.
            vslContent.AnimationsEnabled = false;
            vslContent.State = LoadingState.NotLoadedYet;

            SetBackgroundImage();
        }

        protected override void OnAppearingAfter(bool firstTime)
        {
            base.OnAppearingAfter(firstTime);

            // These cards are hidden here as well as in OnAppearing, so they end up hidden after
            // both steps.
            cardIntroVideo.Hide();
            cardMemberService.Hide();
        }

        public Task ScrollToTop()
        {
            // Scrolls to the top-left corner with animation; the returned task lets callers await
            // the end of the scroll.
            return scrollView.ScrollToAsync(0, 0, true);
        }

        #region Fields

        /// <summary>
        /// OnAppearing treats an AvailabilityText equal to this value as already showing that no
        /// event is available, and so skips the hide animation.
        /// </summary>
        private const string NoEventsAvailableAbbreviation = "N/A";

        #endregion
    }
}
