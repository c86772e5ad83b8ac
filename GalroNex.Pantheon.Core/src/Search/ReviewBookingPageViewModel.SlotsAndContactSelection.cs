/*
 * Loads account and form data for a booking review screen and manages its list of reserved time
 * slots. It sets pricing from a temporary reservation, releases slots, adds recurring slots,
 * reorders slots by start time and opens the host, invoice-contact and time-slot pickers.
 * LoadResponse fetches the account first, then hands the form and HQ requests to ProcessRequests;
 * the HQ result decides whether company details can be added. ReleaseTimeSlot,
 * ProcessBookingReccurence and SortSlots all change the shared Slots collection, and SortSlots
 * recomputes availability flags, the summary, the layout and price details after reordering.
 */
using GalroNex.Pantheon.Core.AdhocAlert.Interfaces;
using GalroNex.Pantheon.Core.AdhocServices.Interfaces;
using GalroNex.Pantheon.Core.Caching;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Deeplinking;
using GalroNex.Pantheon.Core.Domain.Interfaces.Services;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Models;
using GalroNex.Pantheon.Core.Services;
using GalroNex.Pantheon.Core.Translations;
using GalroNex.Pantheon.Core.Translations.Interfaces;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Diagnostics.Services;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Mapping;
using GalroNex.Pantheon.Models.Models.Mapping.Services;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Collections.ObjectModel;
using Essential.Interfaces;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Model.Booking;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions.Converters;
using GalroNex.Pantheon.Api.Client.Interfaces;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        private async Task LoadResponse(CancellationToken cancellationToken)
        {
            // Nothing else loads until account details succeed; on failure
            // AddCompanyDetailsVisible keeps its current value.
            var response = await ProcessRequest(() => AccountsService.GetHqAccountDetails(Constants.AccountId, cancellationToken), null, true, false);
            ResponseData<Account> hqAccountResponse = null;
            if (response.IsSuccessful)
            {
                Account = response.Data;
                // hqAccountResponse is filled by the assignment inside the lambda, so it holds a
                // value only after that delegate has run.
                await ProcessRequests(null, new List<Func<Task<ResponseData>>>
                {
                    () => GetFormDetails(cancellationToken),
                    async () => hqAccountResponse = await ProcessHqDetails(cancellationToken)
                }, false, false, false);
                // True only when IsAddCompanyDetailsVisible returns false and the booking creation
                // page is shown.
                AddCompanyDetailsVisible = !IsAddCompanyDetailsVisible(Account, hqAccountResponse) && ShowBookingCreationPage;
            };
        }

        private async Task ProcessUKHostedFormDetails()
        {
            if (TemporaryReservation != null)
            {
                // Only the first reserved slot supplies the price and the expiry for the
                // countdown.
                var slot = TemporaryReservation.Slots.FirstOrDefault();
                BookingPrice = new Price
                {
                    Unit = new IdNamePair
                    {
                        Id = slot.RoomType != null ? slot.RoomType.Id : 0,
                        Name = slot.RoomType?.Description
                    },
                    AmountExTax = slot.Price.AmountExTax,
                    UnitPrice = slot.Price.UnitPrice,
                    UnitDiscount = slot.Price.UnitDiscount,
                    DiscountPercentage = slot.DiscountPercentage,
                    Tax = slot.Price.Tax,
                    TotalPrice = slot.Price.TotalPrice,
                    TotalDiscount = slot.Price.TotalDiscount,
                    Currency = slot.Price.Currency
                };

                TotalPrice = slot.Price.TotalPrice;

                OnPropertyChanged(nameof(TotalPrice));

                UpdatePriceDetails();

                // The countdown runs for the time left before expiry, measured against UtcNow; for
                // example, an expiry ten minutes after now starts a ten-minute timer.
                ReservationTimer.StartTimer(slot.Expiry - DateTime.UtcNow);
            }
            else
            {
                ProcessError = Translator[TranslationKeys.StandardDefaultErrorMessage];

                // The page navigates back only once company setup is completed; otherwise it stays
                // open showing the error.
                if (UserContext.IsCompanySetupCompleted)
                {
                    await NavigationService.NavigateBackAsync();
                }
            }
        }

        public async Task ReleaseTimeSlot(TimeSlot slot)
        {
            // The last remaining slot is never released, so calls with a single slot do nothing.
            if (Slots.Count > 1)
            {                
                // The slot is dropped locally with no server call in two cases: it has a TempId,
                // or it has no TempId, is marked unavailable and has either no reservation
                // reference or an Id differing from that reference's string. Any other slot is
                // released through the reservation first.
                if ((string.IsNullOrEmpty(slot.TempId) && (slot.IsUnavailable is true && (slot.ReservationReference == default || slot.Id != slot.ReservationReference.ToString()))) || (!string.IsNullOrEmpty(slot.TempId)))
                {
                    Slots.Remove(slot);
                }
                else
                {
                    ShowLoader(true, null, false);

                    var response = await CommandsService.ReleaseSlot(TemporaryReservation.Id, slot.Id);
                    // If the release fails, the slot stays in the list.
                    if (response.IsSuccessful) Slots.Remove(slot);

                    HideLoader(false);
                }
                // The timer stops whether or not a slot was removed; the call is queued on the
                // main thread and not awaited.
                _ = DeviceExtensions.InvokeOnMainThreadAndForget(() => StopTimer(nameof(RemainingTime)));                                                                                     
            }
        }

        private async Task ProcessBookingReccurence(CancellationToken cancellationToken)
        {
            ShowLoader(false, null, false);                                  

            var response = await CommandsService.AddReservationSlots(TemporaryReservation.Id, SelectedReccurenceItem, cancellationToken);
            if (response.IsSuccessful && response.Data?.Count > 0)
            {                             
                // Existing slots are placed ahead of the new ones and Slots is replaced by a new
                // collection; for example, one existing slot plus three added slots gives four,
                // which sets ShowRecurringSlots to true.
                response.Data.InsertRange(0, Slots);
                Slots = new ObservableCollection<TimeSlot>(response.Data);

                ShowRecurringSlots = (Slots.Count > 1);     
                
                GetAvailableDisclaimersCollection();
                _ = DeviceExtensions.InvokeOnMainThreadAndForget(() => StartTimer(nameof(RemainingTime)));             
            }
            else
            {
                // When the call fails or adds nothing, the recurrence choice is cleared so no
                // recurrence is shown that was never applied.
                SelectedReccurenceItem = null;
                SelectedReccurenceText = null;
            }

            HideLoader(false);
        }

        private async Task SortSlots()
        {
            // Slots are reordered in place with Move. For example, dates C, A, B (A earliest)
            // first move A from index 1 to 0, giving A, C, B, then move B from index 2 to 1.
            var orderedSlots = Slots.OrderBy(x => x.StartDate).ToList();

            for (int i = 0; i < orderedSlots.Count; i++)
            {
                if (Slots.IndexOf(orderedSlots[i]) != i)
                {
                    Slots.Move(Slots.IndexOf(orderedSlots[i]), i);
                }
            }

            Slots.ForEach(UpdateSlot);

            HasUnavailableSlots = Slots.Any(x => x.IsUnavailable == true);
            UnavailableSlotsBanner.IsVisible = HasUnavailableSlots;
            // A slot whose IsUnavailable has no value has not had its availability determined yet.
            ShouldCheckAvailability = Slots.Any(x => !x.IsUnavailable.HasValue);

            UpdateSlotsSummary();

            OnPropertyChanged(nameof(Slots));
            OnPropertyChanged(nameof(ShouldCheckAvailability));

            // The layout refresh is awaited on the main thread before the recurrence, availability
            // and price details are updated.
            await DeviceExtensions.InvokeOnMainThreadAsync(RefreshSlotsLayout);

            UpdateRecurrenceDetails();
            UpdateAvailabilityDetails();
            UpdatePriceDetails();
        }

        private async Task SelectHost()
        {
            // Host and invoice-contact selection open the same page; SelectionType tells them
            // apart, and both pass the current choice under the "Host" key.
            var parameters = new NavigationParameters
            {
                ["Host"] = SelectedHost,
                ["SelectionType"] = "Host",
                ["Title"] = Translator["SelectHostTitle"].ToUpper()
            };

            await NavigationService.NavigateAsync<SelectHostPageViewModel>(parameters);
        }

        private async Task SelectInvoiceContact()
        {
            var parameters = new NavigationParameters
            {
                ["Host"] = SelectedInvoiceContact,
                ["SelectionType"] = "InvoiceContact",
                ["Title"] = Translator["SelectInvoiceContactTitle"].ToUpper()
            };

            await NavigationService.NavigateAsync<SelectHostPageViewModel>(parameters);
        }

        private async Task EditFirstTimeSlot()
        {
            // If Slots is empty this is null, and it is passed to NavigateToTimeSlot as it is.
            SelectedTimeSlotForNavigate = Slots.FirstOrDefault();

            await NavigateToTimeSlot(SelectedTimeSlotForNavigate);
        }
    }    
}
