/*
 * Handles part of the booking review screen. It picks the payment method to show and returns the
 * user to the main page with a toast. It also opens the add-service page with a booking model
 * built from a time slot, disables amendment near a slot's start, and reorders the reservation's
 * slots by start time. Most steps read or update shared fields on this view model. Work that
 * touches the UI is marshalled through DeviceExtensions.InvokeOnMainThreadAsync and awaited before
 * the method continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Controls.SlotGridControl;
using GalroNex.Pantheon.Core.Abstractions.Controls.Toasts;
using GalroNex.Pantheon.Core.Abstractions.Managers.DateTime;
using GalroNex.Pantheon.Core.Abstractions.Serialization;
using GalroNex.Pantheon.Core.Abstractions.Services;
using GalroNex.Pantheon.Core.Abstractions.Services.AppNavigation;
using GalroNex.Pantheon.Core.Abstractions.Services.Diagnostics.DebugInformation;
using GalroNex.Pantheon.Core.Abstractions.ViewModels;
using GalroNex.Pantheon.Core.CustomControls.Containers.Popup.ViewModelParameters;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.IOC;
using GalroNex.Pantheon.Core.Managers.DateTime;
using GalroNex.Pantheon.Core.Models.Calendar;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Resources.Localization;
using GalroNex.Pantheon.Core.Services.Diagnostics;
using GalroNex.Pantheon.Core.Views.Search;
using GalroNex.Pantheon.Diagnostics.TelemetryEventProperties;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Events;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentCards;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.General;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using MoneyFormatter;
using Xamarin.Essentials;
using Refit;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Interfaces;
using GalroNex.Pantheon.Core.Abstractions.Controls.ToggleButton;
using GalroNex.Pantheon.Core.Abstractions.Services.Telemetry;
using Settings = GalroNex.Pantheon.Configuration.Core.Settings;
using Xamarin.Forms;
using EnumerableExtensions = Xamarin.Forms.Internals.EnumerableExtensions;
using System.Runtime.ExceptionServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Main;
using Exception = System.Exception;

// ReSharper disable once CheckNamespace

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
	public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        public async Task SelectPaymentMethodAsync(CancellationToken cancellationToken)
        {
            // When the ex-tax price is zero, fil has no items and fjj is set, the flag is cleared
            // and nothing is loaded, so this early exit happens once per time fjj is set.
            if (this.BookingPrice.AmountExTax == decimal.Zero && !Enumerable.Any<ServiceModel>(this.fil) && this.fjj)
            {
                this.fjj = false;
                return;
            }

            // Both loads run concurrently and must both finish before fjg is read; if fjg is still
            // null, no payment method is chosen and no telemetry is sent.
            await Task.WhenAll(this.C(cancellationToken), this.b(cancellationToken));

            if (this.fjg == null)
            {
                return;
            }

            // The choice falls through three stages: an item in fjg marked IsDefault, otherwise
            // the first default entry in fji whose PaymentMethodId matches an Id in fjg, otherwise
            // the first item of fjg.
            var paymentMethod = this.fjg.FirstOrDefault((GetPaymentMethodResponse pm) => pm.IsDefault);
            if (paymentMethod == null && !GalroNex.Pantheon.Core.Extensions.Extensions.LinqExtensions.IsNullOrEmpty<CentreDefaultPaymentMethods>(this.fji))
            {
                // Entries are tried in fji order. For example, with default entries for ids 5 then
                // 3 and only id 3 present in fjg, id 5 finds nothing and id 3 is chosen.
                foreach (var cpm in this.fji.Where((CentreDefaultPaymentMethods method) => method.IsDefault))
                {
                    paymentMethod = this.fjg.FirstOrDefault((GetPaymentMethodResponse pm) => pm.Id == cpm.PaymentMethodId);
                    if (paymentMethod != null)
                    {
                        break;
                    }
                }
            }

            // If fjg is empty this stays null and PaymentMethod keeps its previous value.
            paymentMethod ??= this.fjg.FirstOrDefault();
            
            if (paymentMethod != null)
            {
                // A method backed by a card is shown from the card itself; any other method is
                // shown from its type alone.
                this.PaymentMethod = paymentMethod.PaymentCard != null
                    ? new PaymentItemViewModel(paymentMethod.PaymentCard, this.Translator)
                    : new PaymentItemViewModel(paymentMethod.PaymentMethodType, this.Translator);
            
                await DeviceExtensions.InvokeOnMainThreadAsync(this.o);
            }
            
            // Telemetry is sent whether or not a method was found; with fjf null the default
            // PaymentMethodType is reported.
            this.AnalyticsService.BookingLocationSearchPaymentMethodReviewTelemetry(this.Reservation, this.fis, this.fjf?.PaymentType ?? default(PaymentMethodType));
        }

        private async Task ReturnToMainPageAsync()
        {
            // The text is resolved before navigation and captured by the delegate that shows the
            // toast.
            string text = this.Translator[aba.cpo.vs()];
            
            // The main page is replaced first; the data download and the toast then run on the
            // main thread.
            await NavigationServiceExtensions.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>(this.NavigationService);
            
            await DeviceExtensions.InvokeOnMainThreadAsync(delegate
            {
                ((ISearchService)IOC.Resolve(typeof(ISearchService).FullName)).DownloadCentresAndProductTypesData(false);
                new ToastAction(text).Notify();
            });
        }

        private async Task NavigateToAddServiceAsync(GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot timeSlot)
        {
            this.E();
            // StartTime and EndTime must have values here, since reading Value on an empty
            // nullable throws InvalidOperationException; prices come from fis, not from
            // BookingPrice.
            var bookingModel = new GalroNex.Pantheon.Models.Models.Booking.BookingModel
            {
                Id = this.TemporaryReservation.Id,
                Capacity = this.Reservation.Workspace.Capacity,
                NumberOfOccupants = this.Reservation.NumberOfPeople,
                StartDate = timeSlot.StartTime.Value,
                EndDate = timeSlot.EndTime.Value,
                WorkspaceName = this.Reservation.Workspace.Type.TypeName,
                ProductTypeId = (int)this.Reservation.Workspace.Type.Id,
                Price = new GalroNex.Pantheon.Models.Models.Booking.BookingPrice
                {
                    TotalPrice = this.fis.TotalPrice,
                    AmountExTax = this.fis.AmountExTax,
                    Tax = this.fis.Tax
                }
            };
            // The add-service page may remove the initial slot only when the reservation has more
            // than one slot.
            bool allowRemoveInitialTimeSlot = Enumerable.Count<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.Slots) > 1;
            var parameters = new NavigationParameters
            {
                [aba.cpo.vh()] = timeSlot.AllAvailableServiceModels,
                [aba.cpo.HT()] = bookingModel,
                [aba.cpo.vI()] = this.fim,
                [aba.cpo.ll()] = allowRemoveInitialTimeSlot
            };
            await this.NavigationService.NavigateAsync<AddServicePageViewModel>(parameters);
        }

        private async Task ValidateCardCentreNumberAsync()
        {
            // Nothing happens when a card centre number is already present.
            if (!this.TemporaryReservation.CardCentreNumber.HasValue)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(this.Q);
            }
        }

        private async Task CheckAmendmentDeadlineAsync(DateTime? startDate)
        {
            // Amendment is cut off once the current time, taken at the centre's UTC offset,
            // reaches 24 hours before the start. For a 10:00 start, centre time 10:00 the previous
            // day already qualifies. fiv must be set and Booking must be non-null.
            if (this.fiv && startDate.HasValue
                && DateTimeOffset.UtcNow.ToOffset(this.Reservation.Centre.UtcOffset).DateTime >= startDate.Value.AddHours(-24d)
                && this.Booking != null)
            {
                this.CanAmendBooking = false;
                await DeviceExtensions.InvokeOnMainThreadAsync(this.p);
            }
        }

        private async Task SortSlotsAsync()
        {
            // OrderBy is stable and places slots with a null StartTime before all others.
            List<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot> list = Enumerable.ToList<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(Enumerable.OrderBy<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot, DateTime?>(this.Slots, (GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot slot) => slot.StartTime));
            
            // Items are moved inside the existing collection instead of replacing it, and
            // positions before i are already sorted. For example, [C 12:00, A 9:00, B 10:00] sorts
            // to [A, B, C]: at i=0 A moves from 1 to 0, at i=1 B moves from 2 to 1, and at i=2 C
            // is already in place.
            for (int i = 0; i < list.Count; i++)
            {
                if (this.Slots.IndexOf(list[i]) != i)
                {
                    this.Slots.Move(this.Slots.IndexOf(list[i]), i);
                }
            }

            // K runs on every slot only after the final order is set.
            EnumerableExtensions.ForEach<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.Slots, new Action<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.K));
            // fix is true if any slot is provisional, and fid's visibility follows it.
            this.fix = Enumerable.Any<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.Slots, (GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot plot) => plot.IsProvisional);
            this.fid.IsVisible = this.fix;
            this.ShouldCheckAvailability = Enumerable.Any<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.Slots, (GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot plot) => plot.ShouldCheckAvailability);
            // This is true only for exactly one slot that is provisional.
            this.IsProvisionalBookingSingleSlot = this.Slots.Count == 1 && Enumerable.First<GalroNex.Pantheon.Models.Models.TemporaryReservation.TimeSlot>(this.Slots).IsProvisional;
            this.c();
            this.OnPropertyChanged(aba.cpo.mM());
            this.OnPropertyChanged(aba.cpo.mf());
            // The main-thread call is awaited, so d, E and L run after it has finished.
            await DeviceExtensions.InvokeOnMainThreadAsync(this.r);
            
            this.d();
            this.E();
            this.L();
        }
    }
}
