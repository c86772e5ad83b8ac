/*
 * Opens the booking page's pickers and the centre lookup: quantity, inventory, room type, time or
 * availability breakdown, start time and free days. Each picker method builds a parameters object
 * with item factories, selectors and a confirmation command, then navigates to a picker page
 * model. The chosen value comes back only through that command, such as OnQuantitySelected,
 * SelectRoom or OnStartAndEndDateTimeSelected, and not through the awaited navigation. The methods
 * share booking state on the class, including _quantity, _inventory, _centre,
 * _availableInventories and StartTime/EndTime.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel
        : BaseViewModel, IDeepLinkAware, IResumable
    {
        /// <summary>
        /// Mostra el picker del nombre de persones.
        /// </summary>
        private async Task ShowQuantityPicker()
        {
            // The picker opens on the current _quantity and is bounded by _minQuantity and
            // GetMaxQuantity(). The confirmed integer is passed to OnQuantitySelected.
            var parameters = new QuantityPickerParameters
            {
                DataSelectionConfirmed = new CustomAsyncCommand<int>(OnQuantitySelected),
                Value = _quantity,
                MaxValue = GetMaxQuantity(),
                MinValue = _minQuantity
            };

            var navigationParameters = new Navigation.NavigationParameters
            {
                [NavigationConstants.PickerParameters] = parameters,
                [NavigationConstants.PageTitleText] = Translator.Translate(TranslationDictionary.select_number_of_people)
            };

            // Awaiting only covers the navigation; the selected quantity arrives later through the
            // command above.
            await NavigationService.NavigateAsync<QuantityPickerPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Crear la llista de les inventaris i mostrar-les.
        /// </summary>
        private async Task ShowInventoryPicker()
        {
            // The inventory list is fetched only when no cached list exists. ShowTimePicker
            // replaces this cache after a time change, so a later visit here reuses the refreshed
            // list.
            if (_availableInventories == null)
            {
                _availableInventories = await GetAvailableInventoriesForRoomAsync();
            }

            // Factories and selectors are passed as delegates for the picker page to call. The
            // confirmed InventoryAvailability goes to OnInventorySelected through a synchronous
            // Command.
            var parameters = new PickerParameters()
            {
                ItemsSourceFactory = GetRoomPickerItemsSource,
                TitleSelector = GetInventoryTitle,
                CheckIsSelectedFunc = IsInventorySelected,
                DataSelectionConfirmed = new Command<InventoryAvailability>(OnInventorySelected)
            };

            var navigationParameters = new Navigation.NavigationParameters
            {
                { NavigationConstants.PageTitleText, Translator.Translate(TranslationDictionary.select_your_workspace) },
                { NavigationConstants.PickerParameters, parameters },
                { NavigationConstants.ShowPickerIsSelectedProvider, false },
                { NavigationConstants.SubTitleText, Translator.Translate(TranslationDictionary.confirm_your_booking_in_the_booking_page) }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Crear la llista de tipus de sala i mostrar el picker.
        /// </summary>
        private async Task ShowRoomPicker()
        {
            var parameters = new PickerParameters
            {
                ItemsSourceFactory = LoadRoomTypes,
                TitleSelector = GetRoomTypeTitle,
                DescriptionSelector = GetRoomTypeDescription,
                CheckIsSelectedFunc = IsRoomTypeSelected,
                DataSelectionConfirmed =
                    new CustomAsyncCommand<Dictionary<RoomType, string>>(
                        selectedData => SelectRoom(selectedData))
            };

            var navigationParameters = new Navigation.NavigationParameters
            {
                { NavigationConstants.PageTitleText, Translator.Translate(TranslationDictionary.select_your_room) },
                { NavigationConstants.PickerParameters, parameters },
                { NavigationConstants.ShowPickerIsSelectedProvider, false }
            };

            await NavigationService.NavigateAsync<SingleSelectWithDescriptionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Pickea el temps de la reserva o obre la disponibilitat de l'inventari.
        /// </summary>
        private async Task ShowTimePicker()
        {
            // A plain date-time selector is used when IsDateTimeAvailable is set or the inventory
            // id is -1. Any other inventory gets the availability breakdown page in the else
            // branch.
            if (IsDateTimeAvailable || _inventory.InventoryId == -1)
            {
                var newStartDate = await ShowTimeDateSelector();

                // When the selector returns null, nothing is applied or reloaded.
                if (newStartDate != null)
                {
                    // The steps run in order: the new time is applied, availability is reloaded,
                    // and then the inventory cache is replaced, but only when the room picker is
                    // visible and a centre is loaded.
                    SelectTime(newStartDate);
                    await ReloadAvailabilityAsync();

                    if (IsRoomPickerVisible && _centre != null)
                    {
                        // The loader covers only the inventory refetch, not the availability
                        // reload above it.
                        ShowLoader(true);
                        _availableInventories = await GetAvailableInventoriesForRoomAsync();
                        HideLoader();
                    }
                }
            }
            else
            {
                var pickerParameters = new StarAndEndDateTimePickerParameters
                {
                    DataSelectionConfirmed = new CustomAsyncCommand<StarAndEndDateTimePickerResult>(OnStartAndEndDateTimeSelected)
                };

                // The centre number comes from _tempOpendeskSelectedCentre when set and otherwise
                // from _centre. Only the date part of _startTimePickerDate is sent, and
                // unavailable slots are requested too.
                var request = new InventoryAvailabilityBreakdownRequest
                {
                    CentreNumber = _tempOpendeskSelectedCentre?.CentreNumber ?? _centre.CentreNumber,
                    InventoryId = _inventory.InventoryId,
                    Date = _startTimePickerDate.Date,
                    IncludeUnavailable = true,
                    NumberOfPeople = _quantity,
                };

                var navigationParameters = new Navigation.NavigationParameters
                {
                    [NavigationConstants.StarAndEndDateTimePickerParameters] = pickerParameters,
                    [NavigationConstants.TempOpenDeskSelectedCentre] = _tempOpendeskSelectedCentre,
                    [NavigationConstants.FiltersIsChanged] = _filterChanged,
                    [NavigationConstants.AvailabilityBreakdownRequest] = request
                };

                await NavigationService.NavigateAsync<AvailableTimesViewModel>(navigationParameters);
            }
        }

        /// <summary>
        /// Mostrar temps i interval de temps.
        /// </summary>
        private async Task ShowStartTimePicker()
        {
            // The dialog opens on the current StartTime and allows the full DateTime range.
            var result = await _timePicker.PickTime(
                Translator[TranslationDictionary.pick_time],
                Translator[TranslationDictionary.select_your_time],
                null,
                StartTime,
                DateTime.MinValue,
                DateTime.MaxValue,
                30);

            // A result without a value leaves the times and discounts untouched.
            if (result.HasValue)
            {
                // The discount selection is reset to the first entry, so TimeSlotDiscounts must
                // hold at least one item.
                SelectTimeSlotDiscount(TimeSlotDiscounts[0]);
                // StartTime keeps its own day and takes only the picked time of day. Picking 09:30
                // sets the start to 09:30 on that same day.
                StartTime = new DateTime(StartTime.Year, StartTime.Month, StartTime.Day) + result.Value.TimeOfDay;
                // EndTime keeps its own day plus the picked time advanced by one hour. Picking
                // 09:30 gives 10:30. Picking 23:30 builds a 24-hour TimeSpan, which rolls the end
                // over to 00:30 on the following day.
                EndTime = new DateTime(EndTime.Year, EndTime.Month, EndTime.Day) + new TimeSpan(result.Value.Hour + 1, result.Value.Minute, result.Value.Second);
                // DateTimeFormatChanged receives only the time-of-day parts of the new start and
                // end.
                DateTimeFormatChanged(StartTime.TimeOfDay, EndTime.TimeOfDay);
                // TimeSlotDiscounts is reassigned to a new list with the same entries, after the
                // discount reset above.
                TimeSlotDiscounts = new List<TimeSlotDiscount>(TimeSlotDiscounts);
            }
        }

        /// <summary>
        /// Crear la llista dels dies gratis i mostrar-la.
        /// </summary>
        private async Task ShowFreeDaysPicker()
        {
            // The confirmed PickerImageItem is forwarded to FreeDaysDataSelectionConfirmed through
            // a synchronous Command, unlike the async commands used by the quantity and room
            // pickers.
            var parameters = new PickerParameters
            {
                ItemsSourceFactory = FreeDaysPickerItemsSourceFactory,
                TitleSelector = GetFreeDaysTitle,
                CheckIsSelectedFunc = IsFreeDaysItemSelected,
                DataSelectionConfirmed =
                    new Command<PickerImageItem>(
                        selectedData => FreeDaysDataSelectionConfirmed(selectedData))
            };

            var navigationParameters = new Navigation.NavigationParameters
            {
                { NavigationConstants.PageTitleText, Translator.Translate(TranslationDictionary.select_your_order) },
                { NavigationConstants.PickerParameters, parameters },
                { NavigationConstants.ShowPickerIsSelectedProvider, false },
                { NavigationConstants.SubTitleText, Translator.Translate(TranslationDictionary.confirm_your_booking_in_the_booking_page) }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Carrega el centre.
        /// </summary>
        private async Task LoadCentre()
        {
            // Requests the centre only when _centre is not yet set and a centre number is held,
            // and keeps the old value if the request fails.
            if (_centre == null && _centreNumber.HasValue)
            {
                // ProcessRequest runs RequestCentreAsync and wraps the outcome in a result whose
                // Data is read only when IsSuccessful is true.
                var result = await ProcessRequest(RequestCentreAsync);

                if (result.IsSuccessful)
                {
                    _centre = result.Data;
                }
            }
        }
    }
}
