/*
 * Drives a popup where the user sets how often a booking recurs (daily, weekly or monthly) and
 * hands the filled BookingRecurrenceEveryItem back as the popup result on confirm.
 * InitializeAwareAsync copies the recurrence type and any earlier choices from the navigation
 * parameters into the item, then InitUi fills the two rows' titles, descriptions and selection
 * flags for that type. SelectionCommand passes a tapped row index to DaySelection, WeekSelection
 * or MonthSelection, which open a number picker or a nested day-of-week popup and write the result
 * back into the item. CanExecuteConfirmCommand reads fields that change without telling the
 * command, so InitUi and Selection both end by calling ChangeCanExecute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.Duration;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    /// <summary>
    /// Two-row chooser whose row meaning depends on bookingRecurrenceType; the shared item is both
    /// the input state and the returned result.
    /// </summary>
    public sealed class RecursEveryPageViewModel : BasePopupViewModel<BookingRecurrenceEveryItem>, IInitializeAwareAsync
    {
        #region Private Fields
        /// <summary>
        /// Opens the number pickers that return the chosen interval, or null when the picker is
        /// dismissed.
        /// </summary>
        private readonly IDateTimePickerDialog dateTimePickerDialog;
        /// <summary>
        /// Created up front so InitializeAwareAsync can assign its properties without a null check;
        /// later code edits this same instance rather than replacing it.
        /// </summary>
        private BookingRecurrenceEveryItem bookingRecurrenceEveryItem = new BookingRecurrenceEveryItem();
        /// <summary>
        /// Plain field with no change notification, read by InitUi, Selection and
        /// CanExecuteConfirmCommand; it is set only from the RecurrenceType navigation parameter.
        /// </summary>
        private BookingRecurrenceType bookingRecurrenceType;
        private string secondRowTitle, firstRowTitle, firstRowDescription, secondRowDescription;
        private bool hasRadioButton, isFirstRowSelected, isSecondRowSelected, isSecondRowRightArrowIconVisible;
        #endregion

        #region Constructors
        public RecursEveryPageViewModel(IBaseService baseService, IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
        {
            this.dateTimePickerDialog = dateTimePickerDialog;
            // The int argument is the tapped row index: 0 for the first row, any other value
            // except -1 for the second, while -1 is ignored.
            SelectionCommand = new CustomAsyncCommand<int>(Selection);
            // This predicate is not re-read on its own; callers must raise ChangeCanExecute after
            // changing the item or row flags.
            ConfirmCommand = new Command(ExecuteConfirmCommand, () => CanExecuteConfirmCommand);
        }

        #endregion

        #region Public Properties
        public bool CanExecuteConfirmCommand
        {
            // For Daily, && binds tighter than ||, so confirm is allowed when the first row has a
            // picked day, or when the second row is selected even with SelectedDay null. Weekly
            // needs a week count and at least one day, Monthly needs both a day and a month, and
            // any other type never allows confirm.
            get => bookingRecurrenceType switch
            {
                BookingRecurrenceType.Daily => IsFirstRowSelected && BookingRecurrenceEveryItem.SelectedDay != null || IsSecondRowSelected,
                BookingRecurrenceType.Weekly => BookingRecurrenceEveryItem?.SelectedWeek != null && BookingRecurrenceEveryItem?.RecursOnDays?.Any() == true,
                BookingRecurrenceType.Monthly => BookingRecurrenceEveryItem.SelectedDay != null && BookingRecurrenceEveryItem.SelectedMonth != null,
                _ => false
            };
        }

        /// <summary>
        /// Setting a new instance raises a change, but the other methods only mutate this
        /// instance's properties, which raises nothing here.
        /// </summary>
        public BookingRecurrenceEveryItem BookingRecurrenceEveryItem
        {
            get => bookingRecurrenceEveryItem;
            set => SetProperty(ref bookingRecurrenceEveryItem, value);
        }

        public string SecondRowTitle
        {
            get => secondRowTitle;
            set => SetProperty(ref secondRowTitle, value);
        }

        public string FirstRowTitle
        {
            get => firstRowTitle;
            set => SetProperty(ref firstRowTitle, value);
        }

        public string FirstRowDescription
        {
            get => firstRowDescription;
            set => SetProperty(ref firstRowDescription, value);
        }

        public string SecondRowDescription
        {
            get => secondRowDescription;
            set => SetProperty(ref secondRowDescription, value);
        }

        /// <summary>
        /// With IsSecondRowSelected this acts as a radio pair for Daily; DaySelection always sets
        /// one true and the other false.
        /// </summary>
        public bool IsFirstRowSelected
        {
            get => isFirstRowSelected;
            set => SetProperty(ref isFirstRowSelected, value);
        }

        /// <summary>
        /// Only the Daily setup turns this on; the other types leave it false.
        /// </summary>
        public bool HasRadioButton
        {
            get => hasRadioButton;
            set => SetProperty(ref hasRadioButton, value);
        }

        /// <summary>
        /// Turned on only for Weekly, where the second row opens the nested day-of-week popup.
        /// </summary>
        public bool IsSecondRowRightArrowIconVisible
        {
            get => isSecondRowRightArrowIconVisible;
            set => SetProperty(ref isSecondRowRightArrowIconVisible, value);
        }

        public bool IsSecondRowSelected
        {
            get => isSecondRowSelected;
            set => SetProperty(ref isSecondRowSelected, value);
        }

        public ICommand ConfirmCommand { get; }

        public IAsyncCommand<int> SelectionCommand { get; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Passes the current item, with whatever the user picked, to TrySetResult as the popup's
        /// result.
        /// </summary>
        public void ExecuteConfirmCommand() => TrySetResult(BookingRecurrenceEveryItem);

        /// <summary>
        /// Every key is optional and a missing one leaves the item's current value, except the
        /// sub-type, which falls back to None so the prior value is cleared.
        /// </summary>
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(RecursEveryPage.RecurrenceType, out BookingRecurrenceType recurrenceType))
            {
                bookingRecurrenceType = recurrenceType;
            }

            if (navigationParameters.TryGetValue(RecursEveryPage.RecurrenceSubType, out BookingRecurrenceSubType subRecurrenceType))
            {
                BookingRecurrenceEveryItem.RecurrenceSubType = subRecurrenceType;
            }
            else
            {
                BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.None;
            }

            // Read as int? so a passed null still counts as present and overwrites the field.
            if (navigationParameters.TryGetValue(RecursEveryPage.SelectedDayRecurrenceKey, out int? selectedDay))
            {
                BookingRecurrenceEveryItem.SelectedDay = selectedDay;
            }

            if (navigationParameters.TryGetValue(RecursEveryPage.SelectedWeekRecurrenceKey, out int? selectedWeek))
            {
                BookingRecurrenceEveryItem.SelectedWeek = selectedWeek;
            }

            if (navigationParameters.TryGetValue(RecursEveryPage.SelectedMonthRecurrenceKey, out int? selectedMonth))
            {
                BookingRecurrenceEveryItem.SelectedMonth = selectedMonth;
            }

            if (navigationParameters.TryGetValue(RecursEveryPage.RecurrenceEveryItem, out string recursEveryDescription))
            {
                BookingRecurrenceEveryItem.RecursEveryContent = recursEveryDescription;
            }

            // Expects comma-separated DayOfWeek names, e.g. "Monday,Friday" gives two items, each
            // marked selected with a translated title; Enum.Parse throws on a name that is not a
            // DayOfWeek member.
            if (navigationParameters.TryGetValue(RecursEveryPage.WeekDays, out string weekDays))
            {
                var weekDayStrings = weekDays.Split(',');
                var listWeekDayItem = new List<WeekDayItem>();
                foreach (var weekDay in weekDayStrings)
                {
                    var weekDayItem = new WeekDayItem
                    {
                        Title = Translator.Translate(string.Format(Translations.WeekDayTitle_x, weekDay), default(string)),
                        IsSelected = true,
                        DayOfWeek = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), weekDay)
                    };
                    listWeekDayItem.Add(weekDayItem);
                }

                BookingRecurrenceEveryItem.RecursOnDays = listWeekDayItem;
            }

            // Runs last because it reads every item field assigned above.
            InitUi();
            return Task.CompletedTask;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the row texts for the current recurrence type from the item's values; a type
        /// outside the three cases leaves all rows blank.
        /// </summary>
        private void InitUi()
        {
            switch (bookingRecurrenceType)
            {
                case BookingRecurrenceType.Daily:
                    FirstRowTitle = string.Format(Translations.Every_x_Days, Translator[Translations.Every], Translator[Translations.Nth], Translator[Translations.Days]);
                    SecondRowTitle = Translator[Translations.MondayToFriday];
                    // Daily rows act as a radio choice between an every-N-days interval and
                    // weekdays only.
                    HasRadioButton = true;

                    // Sub-types other than these two leave both rows unselected, so confirm stays
                    // disabled until the user taps a row.
                    switch (BookingRecurrenceEveryItem.RecurrenceSubType)
                    {
                        case BookingRecurrenceSubType.Everyday:
                            IsFirstRowSelected = true;
                            break;
                        case BookingRecurrenceSubType.EveryWeekday:
                            IsSecondRowSelected = true;
                            break;
                    }

                    // Populate dynamic data
                    if (BookingRecurrenceEveryItem.SelectedDay != null)
                    {
                        // Restores the first row's "every N days" text from the passed-in day so a
                        // reopened popup shows the earlier choice.
                        PopulateDynamicDailyData(BookingRecurrenceEveryItem.SelectedDay != null,
                            Translations.DayRecurrenceString_x, Translations.DayString, BookingRecurrenceEveryItem.SelectedDay);
                    }

                    break;
                case BookingRecurrenceType.Weekly:
                    FirstRowTitle = Translator[Translations.EveryWeek] + Translations.Colon;
                    SecondRowTitle = Translator[Translations.RecursOn] + Translations.Colon;
                    // The second row here leads to the nested popup instead of a picker.
                    IsSecondRowRightArrowIconVisible = true;

                    // Populate dynamic data
                    if (BookingRecurrenceEveryItem.SelectedWeek != null)
                    {
                        PopulateDynamicDailyData(BookingRecurrenceEveryItem.SelectedWeek != null,
                            Translations.WeekRecurrenceString_x, Translations.WeekString, BookingRecurrenceEveryItem.SelectedWeek);
                    }

                    // Shows the earlier weekday choice as their titles joined by
                    // Translations.Comma.
                    if (BookingRecurrenceEveryItem.RecursOnDays != null)
                    {
                        SecondRowDescription = string.Join(Translations.Comma, BookingRecurrenceEveryItem.RecursOnDays.Select(x => x.Title));
                    }

                    break;
                case BookingRecurrenceType.Monthly:
                    // Monthly's first row holds the day of the month, and its second row the month
                    // interval.
                    FirstRowTitle = string.Format(Translations.Every_x_Ofank, Translator[Translations.On], Translator[Translations.The], Translator[Translations.Month]);
                    SecondRowTitle = Translator[Translations.EveryMonth] + Translations.Colon;

                    // Populate dynamic data
                    PopulateDynamicDailyData(BookingRecurrenceEveryItem.SelectedDay != null,
                        Translations.DayRecurrenceString_x, Translations.DayString, BookingRecurrenceEveryItem.SelectedDay);

                    if (BookingRecurrenceEveryItem.SelectedMonth != null)
                    {
                        var param = new Dictionary<string, string>
                        {
                            {
                                Translations.MonthString, Convert.ToString(BookingRecurrenceEveryItem.SelectedMonth.Value)
                            }
                        };
                        // A missing translation becomes an empty template, so the description is
                        // empty rather than null.
                        SecondRowDescription = (Translator[Translations.MonthRecurrenceString_x] ?? "").Interpolate(param);
                    }

                    break;
            }
            ((Command)ConfirmCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Fills FirstRowDescription by translating stringKey and replacing the paramKey
        /// placeholder with the number, e.g. key DayRecurrenceString_x, param DayString and 3 put
        /// "3" into the day template. When hasSelectedADay is false it does nothing, so
        /// selectedDay.Value is only read when the caller's flag says it is set.
        /// </summary>
        private void PopulateDynamicDailyData(bool hasSelectedADay, string stringKey, string paramKey, int? selectedDay)
        {
            if (hasSelectedADay)
            {
                var param = new Dictionary<string, string>
                {
                    {
                        paramKey, Convert.ToString(selectedDay.Value)
                    }
                };
                FirstRowDescription = (Translator[stringKey] ?? "").Interpolate(param);
            }
        }

        /// <summary>
        /// Handles a row tap: the lists start empty on each call and the type-specific method fills
        /// them before opening its picker. An index of -1 is skipped, but the confirm state is
        /// still refreshed.
        /// </summary>
        private async Task Selection(int index)
        {
            if (index != -1)
            {
                var durationUnitList = new List<DurationUnit>();
                var numbersList = new List<int>();
                var okText = Translator[Translations.Ok];
                var cancelText = Translator[Translations.Cancel];

                switch (bookingRecurrenceType)
                {
                    case BookingRecurrenceType.Daily:
                        await DaySelection(index, durationUnitList, numbersList, okText, cancelText);
                        break;
                    case BookingRecurrenceType.Weekly:
                        await WeekSelection(index, durationUnitList, numbersList, okText, cancelText);
                        break;
                    case BookingRecurrenceType.Monthly:
                        await MonthSelection(index, durationUnitList, numbersList, okText, cancelText);
                        break;
                }
            }

            ((Command)ConfirmCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Row 0 asks for a 1 to 31 day interval, starting from the current SelectedDay; if the
        /// picker returns null nothing changes. Any other row switches to weekdays only and clears
        /// SelectedDay, so the Daily confirm rule then rests on IsSecondRowSelected alone.
        /// </summary>
        private async Task DaySelection(int selectedIndex, List<DurationUnit> durationUnitList, List<int> numbers, string okKey, string cancelKey)
        {
            if (selectedIndex == 0)
            {
                durationUnitList.Add(DurationUnit.Day);
                numbers.AddRange(Enumerable.Range(1, 31));

                var duration = await dateTimePickerDialog.PickDuration(durationUnitList, numbers,
                    BookingRecurrenceEveryItem.SelectedDay, okKey, cancelKey);
                if (duration != null)
                {
                    IsFirstRowSelected = true;
                    IsSecondRowSelected = false;
                    // Clears the other row's text so only the selected row shows a description.
                    SecondRowDescription = string.Empty;
                    BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.Everyday;
                    FirstRowDescription = (Translator[Translations.DayRecurrenceString_x] ?? "").Interpolate(new Dictionary<string, string> { { Translations.DayString, Convert.ToString(duration.Value) }, });
                    BookingRecurrenceEveryItem.SelectedDay = duration.Value;
                    // The summary returned to the caller is the same text just shown in the first
                    // row.
                    BookingRecurrenceEveryItem.RecursEveryContent = FirstRowDescription;
                }
            }
            else
            {
                IsFirstRowSelected = false;
                IsSecondRowSelected = true;
                FirstRowDescription = string.Empty;
                BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.EveryWeekday;
                BookingRecurrenceEveryItem.RecursEveryContent = Translator[Translations.MondayToFriday];
                // Cleared so a later Daily check cannot mix a stale day count with the weekday
                // choice.
                BookingRecurrenceEveryItem.SelectedDay = null;
            }
        }

        /// <summary>
        /// Row 0 asks for a 1 to 52 week interval; any other row opens RecursOnDayPageViewModel to
        /// pick the days. Whichever branch runs, the summary is rebuilt at the end from
        /// SecondRowDescription and SelectedWeek.
        /// </summary>
        private async Task WeekSelection(int selectedIndex, List<DurationUnit> durationUnitList, List<int> numbers, string okKey, string cancelKey)
        {
            if (selectedIndex == 0)
            {
                durationUnitList.Add(DurationUnit.Week);
                numbers.AddRange(Enumerable.Range(1, 52));

                var duration = await dateTimePickerDialog.PickDuration(durationUnitList, numbers, BookingRecurrenceEveryItem.SelectedWeek,
                    okKey, cancelKey);
                if (duration != null)
                {
                    BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.EveryWeek;
                    FirstRowDescription = (Translator[Translations.WeekRecurrenceString_x] ?? "").Interpolate(new Dictionary<string, string>
                        {{Translations.WeekString, Convert.ToString(duration.Value)}});
                    BookingRecurrenceEveryItem.SelectedWeek = duration.Value;
                }
            }
            else
            {
                // The current days are sent so the nested popup can start from them; with none
                // chosen it opens with no WeekDays parameter.
                var navigationParameters = new NavigationParameters();
                if (BookingRecurrenceEveryItem.RecursOnDays != null)
                {
                    navigationParameters.Add(RecursEveryPage.WeekDays, string.Join(Translations.CommaWithoutSpace, BookingRecurrenceEveryItem.RecursOnDays.Select(x => x.DayOfWeek)));
                }

                var selectedWeekDays = await PopupService.ShowPopupWithResult<RecursOnDayPageViewModel, IEnumerable<WeekDayItem>>(navigationParameters);

                // A null or empty result keeps the earlier days, so this path can never leave
                // RecursOnDays emptied.
                if (selectedWeekDays?.Any() == true)
                {
                    BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.EveryWeek;
                    BookingRecurrenceEveryItem.RecursOnDays = selectedWeekDays.ToList();
                    SecondRowDescription = string.Join(Translations.Comma, selectedWeekDays.Select(item => item.Title));
                }
            }
            // Runs even when a picker or popup was dismissed, so the summary is refreshed from the
            // unchanged values; a null SelectedWeek fills its placeholder with an empty string.
            BookingRecurrenceEveryItem.RecursEveryContent = (Translator[Translations.WeekRecursSecondRow_xx] ?? "").Interpolate(new Dictionary<string, string>
            {
                {Translations.RecursOnDaysString, SecondRowDescription}, {Translations.WeekString, BookingRecurrenceEveryItem.SelectedWeek?.ToString() ?? string.Empty}
            });
        }

        /// <summary>
        /// Row 0 picks the day of the month (1 to 31) into SelectedDay, and any other row picks a 1
        /// to 12 month interval into SelectedMonth. Both set the sub-type to EveryMonth, and a
        /// dismissed picker leaves the values as they were.
        /// </summary>
        private async Task MonthSelection(int selectedIndex, List<DurationUnit> durationUnitList, List<int> numbers, string okKey, string cancelKey)
        {
            if (selectedIndex == 0)
            {
                durationUnitList.Add(DurationUnit.Day);
                numbers.AddRange(Enumerable.Range(1, 31));

                var duration = await dateTimePickerDialog.PickDuration(durationUnitList, numbers, BookingRecurrenceEveryItem.SelectedDay,
                    okKey, cancelKey);
                if (duration != null)
                {
                    BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.EveryMonth;
                    FirstRowDescription = (Translator[Translations.DayRecurrenceString_x] ?? "").Interpolate(new Dictionary<string, string>
                        {{Translations.DayString, Convert.ToString(duration.Value)}});
                    BookingRecurrenceEveryItem.SelectedDay = duration.Value;
                }
            }
            else
            {
                durationUnitList.Add(DurationUnit.Month);
                numbers.AddRange(Enumerable.Range(1, 12));

                var duration = await dateTimePickerDialog.PickDuration(durationUnitList, numbers, BookingRecurrenceEveryItem.SelectedMonth,
                    okKey, cancelKey);
                if (duration != null)
                {
                    BookingRecurrenceEveryItem.RecurrenceSubType = BookingRecurrenceSubType.EveryMonth;
                    SecondRowDescription = (Translator[Translations.MonthRecurrenceString_x] ?? "").Interpolate(new Dictionary<string, string>
                        {{Translations.MonthString, Convert.ToString(duration.Value)}});
                    BookingRecurrenceEveryItem.SelectedMonth = duration.Value;
                }
            }
            // Convert.ToString on a null SelectedDay returns an empty string, so the summary is
            // built even when only one of the two values is chosen, e.g. month 2 with no day fills
            // just the month placeholder.
            BookingRecurrenceEveryItem.RecursEveryContent = (Translator[Translations.MonthRecursSecondRow_xx] ?? "").Interpolate(new Dictionary<string, string>
            {
                {Translations.DayString, Convert.ToString(BookingRecurrenceEveryItem.SelectedDay)},
                {Translations.MonthString, BookingRecurrenceEveryItem.SelectedMonth.HasValue ? Convert.ToString(BookingRecurrenceEveryItem.SelectedMonth.Value) : string.Empty}
            });
        }

        #endregion
    }
}
