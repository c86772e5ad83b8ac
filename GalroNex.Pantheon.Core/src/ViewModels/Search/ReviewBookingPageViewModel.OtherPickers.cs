/*
 * Adds the handlers the booking review page uses to open pickers and editors and to change its
 * list of slots. Most methods build a NavigationParameters dictionary from the reservation,
 * temporary reservation and payment state held by the class, then open another view model through
 * NavigationService. The date picker and slot-release methods instead change TimeSlot objects or
 * Slots directly. After a slot is removed, pricing is recomputed and shown on the main thread.
 * Card payments pass a billing-address check before the booking continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Api;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Configuration;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Foundation;
using GalroNex.Pantheon.Core.Abstractions.Managers;
using GalroNex.Pantheon.Core.Abstractions.Messaging;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Messengers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Settings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingOptions.Receipts;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Common;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.PickTime;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.ReviewBooking;
using GalroNex.Pantheon.Core.ViewModels.Search.Notes;
using GalroNex.Pantheon.Core.ViewModels.Shared;
using GalroNex.Pantheon.Core.ViewModels.Start.Activation;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Extensions;
using GalroNex.Pantheon.Models.Extensions.Order;
using GalroNex.Pantheon.Models.Extensions.TimeSlots;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.Partners;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.DayPasses;
using GalroNex.Pantheon.Models.Models.Extensions;
using GalroNex.Pantheon.Models.Models.Meetings;
using GalroNex.Pantheon.Models.Models.Reservations;
using GalroNex.Pantheon.Models.Models.Reservations.OrderPayment;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
	public sealed partial class ReviewBookingPageViewModel : Common.ViewModels.BaseViewModel
	{
		/// <summary>
		/// A card payment first fetches the card's address options while a loader is shown. If the
		/// address is required but not provided, the add-address page opens instead of the booking
		/// continuing. That page gets _paymentCard, not PaymentMethod, under the PaymentMethod key.
		/// A null or non-card payment method continues at once. A failed response ends the method
		/// without continuing.
		/// </summary>
		private async Task CheckCardBillingAddressAndContinueAsync()
		{
			if (PaymentMethod?.PaymentType == PaymentType.Card)
			{
				ShowLoader(true);

				var response = await ProcessRequest<PaymentCardAddressOptions>(GetPaymentCardAddressOptionsAsync, null, true, false);

				HideLoader(false);

				if (response.IsSuccessful)
				{
					if (!response.Data.IsBillingAddressInfoProvided && response.Data.IsBillingAddressInfoRequired)
					{
						var parameters = new NavigationParameters
						{
							[nameof(PaymentMethod)] = _paymentCard,
							[CommonParameterNames.PageTitle] = Translator.Translate(StringResources.Add_billing_address, null, LetterCase.Upper)
						};

						await NavigationService.NavigateAsync<AddMissingCardBillingAddressPageViewModel>(parameters);
					}
					else
					{
						await ContinueBookingAsync();
					}
				}
			}
			else
			{
				await ContinueBookingAsync();
			}
		}

		/// <summary>
		/// Sends the slot to the start/end time page with the reservation's booking type, centre,
		/// context and availability-window flag, and also passes both the temporary and the full
		/// reservation.
		/// </summary>
		public async Task PickStartEndDateTime(TimeSlot timeSlot)
		{
			var meetingSettings = new StarAndEndTimePickerParameters
			{
				Settings = new DateTimePickerSettings
				{
					Title = Translator[StringResources.EnterTimeTitle], OkButtonTitle = Translator[StringResources.Ok]
				},
				TimeSlot = timeSlot,
				BookingType = Reservation.BookingType,
				MeetingHasAvailabilityWindows = Reservation.MeetingHasAvailabilityWindows,
				ReservationContext = Reservation.ReservationContext,
				Centre = Reservation.Centre,
			};

			var parameters = new NavigationParameters
			{
				{CommonParameterNames.RecurrenceRequest, meetingSettings},
				{nameof(TemporaryReservation), TemporaryReservation},
				{nameof(Reservation), Reservation},
			};

			await NavigationService.NavigateAsync<PickStartEndDateTimePageViewModel>(parameters);
		}

		public async Task PickDateMeeting(TimeSlot timeSlot)
		{
			// The dialog opens on the slot's current start time. A result with no value leaves the
			// slot untouched.
			var date = await this.dateTimePickerDialog.PickDate(Translator[StringResources.TimePickerTitle],
				Translator[StringResources.Yes], null, timeSlot.StartTime, null, null);

			if (!date.HasValue)
				return;

			// Only the date changes and each time of day is kept, so a 09:00 to 10:30 slot moved
			// to a picked day still runs 09:00 to 10:30 on that day. Both StartTime and EndTime
			// must have values here, or .Value throws.
			var startTime = timeSlot.StartTime.Value.TimeOfDay;
			var endTime = timeSlot.EndTime.Value.TimeOfDay;

			timeSlot.StartTime = date.Value.Date + startTime;
			timeSlot.EndTime = date.Value.Date + endTime;

			await ValidateTimeSlotAsync(timeSlot);
		}

		public async Task PickDuration(TimeSlot timeSlot)
		{
			// The slot is stored first because the picker's initial selection below reads its
			// SelectedDuration through this property.
			SelectedTimeSlotForNavigate = timeSlot;

			var parameters = new PickerParameters
			{
				ItemsSourceFactory = () => this.TimeSlotFetchDurations(),
				TitleSelector = x => ((TimeSlotDiscount) x).ToBookingLocalDurationWithAmountsString(),
				SelectedItems = new List<TimeSlotDiscount> {this.SelectedTimeSlotForNavigate.SelectedDuration},
				DataSelectionConfirmed = new Command<TimeSlotDiscount>(UpdateSelectedDuration)
			};

			var navigationParameters = new NavigationParameters
			{
				{CommonParameterNames.Picker, parameters},
				{CommonParameterNames.Title, Translator[StringResources.DurationPickerTitle]}
			};

			await this.NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
		}

		public async Task ReleaseSlot(TimeSlot timeSlot)
		{
			// The last remaining slot can never be released.
			if (!(Slots.Count > 1))
				return;

			// Slots with a TempId, or unavailable slots whose ReservationReference is 0 or whose
			// Id differs from that reference as text, are dropped locally with no API call. For
			// example, an unavailable slot with Id "17" and reference 17 goes to the API, while
			// one with reference 0 is removed here.
			if (!string.IsNullOrEmpty(timeSlot.TempId) || (timeSlot.IsUnavailable == true && (timeSlot.ReservationReference == 0 || timeSlot.Id != timeSlot.ReservationReference.ToString())))
			{
				Slots.Remove(timeSlot);
				DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
				{
					await this.SetPricingDataAsync();
					await this.ShowTotalPricingAsync();
				});
				return;
			}

			ShowLoader(true);

			// The slot is removed only if the server release succeeds, but pricing is refreshed in
			// either case.
			var response = await _api.ReleaseSlot(TemporaryReservation.Id, timeSlot.Id);

			if (response.IsSuccessful)
			{
				Slots.Remove(timeSlot);
			}

			HideLoader(false);

			// The refresh is queued on the main thread and not awaited, so this method returns
			// before the totals update.
			DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
			{
				await this.SetPricingDataAsync();
				await this.ShowTotalPricingAsync();
			});
		}

		public async Task OpenInvoiceContacts()
		{
			// Both contact methods open the same host selection page. The identification value
			// (Invoice here, the SelectedHost name below) tells that page which list is meant, and
			// the current choice always travels under the SelectedHost key.
			var commonParameters = new NavigationParameters
			{
				[nameof(SelectedHost)] = SelectedInvoiceContact,
				[CommonParameterNames.The_identification] = CommonParameterNames.Invoice,
				[CommonParameterNames.Title] = Translator.Translate(StringResources.View_invoice_contacts, null, LetterCase.Upper)
			};

			await NavigationService.NavigateAsync<SelectHostPageViewModel>(commonParameters);
		}

		public async Task OpenBillingContacts()
		{
			var commonParameters = new NavigationParameters
			{
				[nameof(SelectedHost)] = SelectedHost,
				[CommonParameterNames.The_identification] = nameof(SelectedHost),
				[CommonParameterNames.Title] = Translator.Translate(StringResources.View_billing_contacts, null, LetterCase.Upper)
			};

			await NavigationService.NavigateAsync<SelectHostPageViewModel>(commonParameters);
		}

		public async Task OpenPicker()
		{
			// The centre number is passed under the BillingAccountReference key. Centres without
			// PSP enabled open the payment page in select-only mode.
			var navigationParameters = new NavigationParameters
				{
					{nameof(PaymentMethod), PaymentMethod},
					{nameof(_originalPartnerGlide), _originalPartnerGlide},
					{nameof(BillingAccountReference), ReservationCentreNumber},
					{nameof(PaymentModeSettings.ShowPaymentAmountDisclaimer), true},
					{nameof(PaymentModeSettings.IsSelectOnlyMode), !Reservation.Centre.CentreOptions.IsPspEnabled},
				}
			;

			await NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(navigationParameters);
		}

		public async Task AddTimeItem(TimeSlot timeSlot)
		{
			// Passes the reservation start date under the workspace summary key, together with the
			// _reservation field.
			var navigationParameters = new NavigationParameters
			{
				[CommonParameterNames.Workspace_booking_summary_model] = Reservation.StartDate,
				[CommonParameterNames.Reservation] = _reservation,
			};

			await NavigationService.NavigateAsync<PickRecurrenceBookingPageViewModel>(navigationParameters);
		}

		public async Task MakeBookingAsync()
		{
			// Books with the first slot, which also becomes the navigation target. When Slots is
			// empty, null is passed on.
			SelectedTimeSlotForNavigate = Slots.FirstOrDefault();
			await MakeBookingAsync(SelectedTimeSlotForNavigate);
		}
	}
}
