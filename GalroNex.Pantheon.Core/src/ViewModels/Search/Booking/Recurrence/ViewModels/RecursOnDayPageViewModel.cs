/*
 * Lets the user pick weekdays for a recurrence in a popup and returns the chosen days as the popup
 * result. Initialization reads a comma-separated list of day names from the navigation parameters
 * and turns it into pre-selected items. BuildWeekDayItems then creates a fresh Monday-to-Sunday
 * list and marks the days found in that pre-selection. Assigning a day to Selection flips its
 * IsSelected and refreshes ConfirmCommand, which is enabled only while at least one day is
 * selected. Confirming passes the selected items to TrySetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    public sealed class RecursOnDayPageViewModel : BasePopupViewModel<IEnumerable<WeekDayItem>>, IInitializeAwareAsync
    {
        private List<WeekDayItem> _weekDayItems;
        /// <summary>
        /// Days parsed from the navigation parameters; only their DayOfWeek is read later, to mark
        /// matching days in the built list.
        /// </summary>
        private List<WeekDayItem> _initialWeekDayItems;

        public RecursOnDayPageViewModel(IBaseService baseService) : base(baseService)
        {
            // CanExecute reads CanExecuteConfirmCommand, so every change to a selection must be
            // followed by ChangeCanExecute for the button state to update.
            ConfirmCommand = new Command(() => ExecuteConfirmCommand(), () => CanExecuteConfirmCommand);
            DaySelectedCommand = new Command(ExecuteDaySelectedCommand);
        }

        /// <summary>
        /// False both before BuildWeekDayItems has assigned a list and when no day is selected.
        /// </summary>
        public bool CanExecuteConfirmCommand => WeekDayItems?.Exists(d => d.IsSelected) ?? false;

        public List<WeekDayItem> WeekDayItems { get => _weekDayItems; set => SetProperty(ref _weekDayItems, value); }
        public WeekDayItem Selection
        {
            // The getter always returns null, and the setter works as a toggle on whichever item
            // is assigned: assigning an unselected Monday selects it, and assigning it again
            // deselects it.
            get => null;
            set
            {
                value.IsSelected = !value.IsSelected;
                OnPropertyChanged(nameof(Selection));
                ((Command)ConfirmCommand).ChangeCanExecute();
            }
        }
        public ICommand ConfirmCommand { get; set; }
        public ICommand DaySelectedCommand { get; set; }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // If the parameter is absent, _initialWeekDayItems is left unchanged. When it is null,
            // every day starts unselected.
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.WeekDays, out string weekDays))
            {
                // For example, "Monday,Friday" yields two selected items. Each name must match a
                // DayOfWeek member exactly, because this Enum.Parse overload is case-sensitive and
                // throws on an unknown name.
                string[] dayNames = weekDays.Split(',');
                List<WeekDayItem> existingSelection = new List<WeekDayItem>();

                foreach (string dayName in dayNames)
                {
                    WeekDayItem weekDayItem = new WeekDayItem
                    {
                        Title = Translator.Translate(string.Format(Constants.CalenderViewModelTranslations.WeekDayExtended, dayName)),
                        IsSelected = true,
                        DayOfWeek = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayName)
                    };
                    existingSelection.Add(weekDayItem);
                }

                _initialWeekDayItems = existingSelection;
            }

            BuildWeekDayItems();

            return Task.CompletedTask;
        }

        public void BuildWeekDayItems()
        {
            var results = new List<WeekDayItem>();

            var weekDayItem = new WeekDayItem(DayOfWeek.Monday.Translate(), DayOfWeek.Monday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Tuesday.Translate(), DayOfWeek.Tuesday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Wednesday.Translate(), DayOfWeek.Wednesday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Thursday.Translate(), DayOfWeek.Thursday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Friday.Translate(), DayOfWeek.Friday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Saturday.Translate(), DayOfWeek.Saturday, false);
            results.Add(weekDayItem);

            weekDayItem = new WeekDayItem(DayOfWeek.Sunday.Translate(), DayOfWeek.Sunday, false);
            results.Add(weekDayItem);

            // Matching is by DayOfWeek only, so the input order and any duplicates do not matter.
            // With Monday and Friday as input, those two days become selected and the other five
            // stay false.
            if (_initialWeekDayItems != null)
            {
                foreach (WeekDayItem existWeekDayItem in results)
                {
                    existWeekDayItem.IsSelected = _initialWeekDayItems.Exists(d => d.DayOfWeek == existWeekDayItem.DayOfWeek);
                }
            }

            // The list is always ordered Monday to Sunday. The refresh that follows enables
            // Confirm when the pre-selection is non-empty.
            WeekDayItems = results;

            ((Command)ConfirmCommand).ChangeCanExecute();
        }

        private void ExecuteDaySelectedCommand()
        {
            // Raises CanExecuteChanged on the main thread, where the bound UI listens.
            Device.BeginInvokeOnMainThread(() =>
            {
                ((Command)ConfirmCommand).ChangeCanExecute();
            });
        }

        private void ExecuteConfirmCommand()
        {
            // Where is evaluated lazily, so the result reflects IsSelected at the moment the
            // receiver enumerates it.
            var result = WeekDayItems.Where(d => d.IsSelected);
            TrySetResult(result);
        }
    }
}
