/*
 * Review-booking page logic that takes a flight search, hands it to the view model, and fills the
 * page from the view model's user context each time the page appears. OnAppearing runs
 * InitialPage, which subscribes to toast events and the close-button and command events, then sets
 * the jet-speed slider, passenger text, locations and calendar. It then opens the company-details
 * flow when company setup is incomplete. Toast events reach HandleMessage on the publisher thread
 * and are moved to the main thread, and Dispose removes the subscriptions before disposing the
 * view model.
 */
using System;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Messaging;
using GalroNex.Pantheon.Core.Common.Messaging.Events;
using GalroNex.Pantheon.Core.Common.Messaging.Extensions;
using GalroNex.Pantheon.Core.IoC;
using GalroNex.Pantheon.Core.Managers.Contracts.BookingPage;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Diagnostics.Core;
using GalroNex.Pantheon.Localization;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common.View;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ToastComponent = GalroNex.Pantheon.Common.Components.ToastView;

namespace GalroNex.Pantheon.Search.ReviewBooking;

public sealed partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
{
    /// <summary>
    /// Set once OnAppearing has started the company-details flow; after that,
    /// FlightSearchDetails_OnPropertyChanged no longer changes the bottom sheet's visibility.
    /// </summary>
    private bool _isCompanyDetailsClicked;
    /// <summary>
    /// Date picker whose SelectDate callback receives the chosen date; OnAppearing resets its
    /// selection on every appearance.
    /// </summary>
    private SingleDatePickerViewModel _viewModel;
        
    public ReviewBookingPage(FlightSearchDto flightSearchInfo)
    {
        InitializeComponent();

        _viewModel = new SingleDatePickerViewModel(DateTime.Now.GetDefaultValueForDateRangePicker(), GlobalResources,
            GlobalResources.GetString(LocalizationResourceKeys.Booking.FromDate), SelectDate);

        ViewModel.OnPageAppearing(flightSearchInfo);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        InitialPage();
        // Copies the requested departure time from the search info into the user context each time
        // the page appears.
        ViewModel.UserContext.RequestedDepartDateTime = ViewModel.FlightSearchInfo.RequestedDepartDateTime;
        
        // The pattern is false when UserContext is null, so a missing context skips the
        // company-details flow.
        if (ViewModel.UserContext is {IsCompanySetupCompleted: false})
        {
            if (ViewModel.AddCompanyDetailsCommand is not null)
            {
                ViewModel.AddCompanyDetailsCommand.Execute(null);
            }

            _isCompanyDetailsClicked = true;
        }
        
        // DateTime.MinValue counts as no date chosen, so today's UTC date is used instead.
        var date = (ViewModel.UserContext.FlightDepartDate == DateTime.MinValue
            ? DateTime.UtcNow
            : ViewModel.UserContext.FlightDepartDate);
        _viewModel.SelectedDates = date.GetDefaultValueForDateRangePicker();
    }

    protected override void Dispose(bool disposing)
    {
        // The toast is detached from its binding context and animation before the view model it
        // points at is disposed.
        ToastView.BindingContext = null;
        ToastView.Animate = null;
        RegisterOrUnregisterEvents(unregister: true);
        ViewModel.Dispose();

        base.Dispose(disposing);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Hides any booking toast so it does not remain visible after leaving the page.
        ViewModel.BookingInfoMessages.IsVisible = false;
    }

    private void InitialPage()
    {
        RegisterOrUnregisterEvents();

        if (JetSpeedSlider is not null && JetSpeedLabel is not null)
        {
            // JetSpeed is stored as a JSON string, so "75" becomes a slider value of 75 and a
            // label of "75%".
            JetSpeedSlider.Value = JsonConvert.DeserializeObject<int>(ViewModel.UserContext.JetSpeed);
            JetSpeedLabel.Text = $"{JsonConvert.DeserializeObject<int>(ViewModel.UserContext.JetSpeed)}%";
        }

        InitialViewModels();
        JetSpeedSlider.IsEnabled = false;
    }

    private void InitialViewModels()
    {
        // A count of zero is set to one. For example, 0 becomes 1 and shows "1 " plus
        // PassengerText, while 3 shows "3 " plus PassengersText.
        if (ViewModel.UserContext.TotalPassenger == 0)
        {
            ViewModel.UserContext.TotalPassenger = 1;
            ViewModel.PassengerCount.Passenger = $"1 {ViewModel.PassengerCount.PassengerText}";
        }
        else
            ViewModel.PassengerCount.Passenger = ViewModel.UserContext.TotalPassenger == 1
                ? $"1 {ViewModel.PassengerCount.PassengerText}"
                : $"{ViewModel.UserContext.TotalPassenger} {ViewModel.PassengerCount.PassengersText}";
        
        ViewModel.LocationToModal.SelectedPlace = ViewModel.FlightSearchInfo.ArrivalLocation;
        ViewModel.LocationFromModal.SelectedPlace = ViewModel.FlightSearchInfo.DepartureLocation;
        ViewModel.CalendarModal.ShowSelectedDate(ViewModel.UserContext.FlightDepartDate);
    }

    /// <summary>
    /// Each toast binds by name to Message, IsVisible and Type, so its binding context must expose
    /// those properties. Auto-dismiss and the close icon are turned off, which leaves hiding to the
    /// IsVisible binding.
    /// </summary>
    private static DataTemplate CreateBookingToastTemplate() => new DataTemplate(() =>
    {
        var toastView = new ToastComponent
        {
            Margin = new Thickness(0, -2, 0, 0)
        };

        toastView.SetBinding(ToastComponent.DescriptionProperty, nameof(BookingInfoMessages.Message));
        toastView.SetBinding(VisualElement.IsVisibleProperty, nameof(BookingInfoMessages.IsVisible));
        toastView.SetValue(ToastComponent.ShouldDismissAutomaticallyProperty, false);
        toastView.SetValue(ToastComponent.ShowCloseIconProperty, false);
        toastView.SetBinding(ToastComponent.TypeProperty, nameof(BookingInfoMessages.Type));

        return toastView;
    });
        
    #region EventHandler

    /// <summary>
    /// Called with unregister true from Dispose and with the default false from InitialPage on
    /// every appearance.
    /// </summary>
    private void RegisterOrUnregisterEvents(bool unregister = false)
    {
        var toastEventHub = ViewModel.EventHub.ForEvent<CalendarEvent<ToastViewEvent>>();

        if (unregister)
        {
            toastEventHub.Unsubscribe(HandleMessage);
            AddCompanyClosePopup.Clicked -= AddCompanyClosePopup_Clicked;
        }
        else
        {
            toastEventHub.Subscribe(HandleMessage, options =>
            {
                // Handlers run on the publishing thread, which is why HandleMessage dispatches its
                // work to the main thread.
                options.ThreadOption = ThreadOption.PublisherThread;
                options.Filter = contextEvent => ((CalendarEvent<ToastViewEvent>) contextEvent).EventType ==
                                                  CalendarEventType.ToastView;
            });
            AddCompanyClosePopup.Clicked += AddCompanyClosePopup_Clicked;
        }

        ViewModel.FromCommand.IfNotNull(command =>
        {
            // Removing before adding keeps at most one handler on FromCommand, however many times
            // this method runs.
            command.CanExecuteChanged -= OnFromCommandCanExecuteChanged;
            if (!unregister)
                command.CanExecuteChanged += OnFromCommandCanExecuteChanged;
        });
    }

    void HandleMessage(CalendarEvent<ToastViewEvent> toastCalendarEvent) =>
        Dispatcher.BeginInvokeOnMainThread(() =>
        {
            if (toastCalendarEvent.EventType == CalendarEventType.ToastView)
            {
                switch (toastCalendarEvent.Data.ToastEvent)
                {
                    case ToastEvent.Show:
                        // The current toast is dismissed before the new message is shown, so the
                        // two do not overlap.
                        ToastView.Dismiss();
                        ViewModel.BookingInfoMessages.DisplayBookingToast(GlobalResources,
                            toastCalendarEvent.Data.LabelResourceId,
                            toastCalendarEvent.Data.IsError ? ToastType.Error : ToastType.Success);
                        break;
                    case ToastEvent.Dismiss:
                        ViewModel.BookingInfoMessages.IsVisible = false;
                        break;
                    default:
                        break;
                }
            }
        });

    private void OnFromCommandCanExecuteChanged(object sender, EventArgs e)
    {
        var canExecute = ViewModel.FromCommand?.CanExecute(null);
        var isShowDestination = true;

        // When FromCommand is null, canExecute has no value and isShowDestination stays true,
        // which keeps the bottom sheet hidden.
        if (canExecute.HasValue && !canExecute.Value)
        {
            // Runs ToCommand with true and uses IsShowDestination afterwards; the sheet is shown
            // only when the destination is not shown.
            ViewModel.ToCommand.Execute(true);
            isShowDestination = ViewModel.IsShowDestination;
        }

        AddCompanyDetailsBottomSheet.IsVisible = !isShowDestination;
    }

    private void FlightSearchDetails_OnPropertyChanged(object sender,
        System.ComponentModel.PropertyChangedEventArgs args)
    {
        if (!_isCompanyDetailsClicked)
        {
            AddCompanyDetailsCommand_OnCanExecuteChanged(sender, args);

            // This result replaces the visibility set in the call above. It is true only if the
            // command can execute, tenancy preferences are loaded, and a non-null UserContext
            // reports incomplete setup.
            AddCompanyDetailsBottomSheet.IsVisible =
                ViewModel?.AddCompanyDetailsCommand?.CanExecute(null) == true &&
                ViewModel.IsTenancyPreferenceLoaded &&
                (!ViewModel.UserContext?.IsCompanySetupCompleted ?? false);
        }
    }

    private void AddCompanyClosePopup_Clicked(object? sender, EventArgs e)
    {
        AddCompanyDetailsBottomSheet.IsVisible = false;
    }

    private void AddCompanyDetailsCommand_OnCanExecuteChanged(object? sender, EventArgs e)
    {
        if (ViewModel.AddCompanyDetailsCommand is not null)
        {
            // Only command availability and tenancy loading are checked here; company setup state
            // is not considered.
            AddCompanyDetailsBottomSheet.IsVisible =
                ViewModel.AddCompanyDetailsCommand.CanExecute(null) &&
                ViewModel.IsTenancyPreferenceLoaded;
        }
    }

    #endregion
}
