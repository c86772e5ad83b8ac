/*
 * Runs a popup for picking a date range. InitializeAwareAsync reads the folder, the current filter
 * state and a reducer from the navigation parameters, then seeds the title, the bounds and both
 * dates. The two picker commands keep the range ordered by passing each chosen date as a limit to
 * the other picker. CompleteCommand turns the selection into a DateRangeFilterAction, hands it to
 * the reducer and closes the popup with Completed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.DateRange
{
    /// <summary>
    /// ViewModel to be used in DateRangeFilterPopup.
    /// </summary>
    public sealed class DateRangeFilterPopupViewModel : BasePopupViewModel<FilterPopupActionResult>
    {
        private readonly IDateTimePickerDialog dateTimePickerDialog;
        /// <summary>
        /// Stays null unless InitializeAwareAsync finds all three parameters, and
        /// OnCompleteSelection then only sets the result.
        /// </summary>
        private IFilterReducer filterReducer;
        private string filterKey;
        private DateTime? fromDate;
        private DateTime? toDate;
        /// <summary>
        /// Copied from the folder at initialization and used as the outer limits for both pickers.
        /// </summary>
        private DateTime? minDate;
        private DateTime? maxDate;
        private bool shouldStartFromMinDate;

        public DateRangeFilterPopupViewModel(IBaseService baseService,
            IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
        {
            this.dateTimePickerDialog = dateTimePickerDialog;

            CompleteCommand = new Command(OnCompleteSelection);
            SelectFromDateCommand = new CustomAsyncCommand(OnSelectFromDateAsync);
            SelectToDateCommand = new CustomAsyncCommand(OnSelectToDateAsync);
        }

        /// <summary>
        /// Property to bind to the DateTimePicker control when selecting from Date.
        /// </summary>
        public IAsyncCommand SelectFromDateCommand { get; }

        /// <summary>
        /// Property to bind to the DateTimePicker control when selecting a To Date.
        /// </summary>
        public ICommand SelectToDateCommand { get; }

        public ICommand CompleteCommand { get; }

        /// <summary>
        /// FromDate property for the date selection.
        /// </summary>
        public DateTime? FromDate
        {
            get => fromDate;
            set => SetProperty(ref fromDate, value);
        }

        /// <summary>
        /// ToDate property for the date selection.
        /// </summary>
        public DateTime? ToDate
        {
            get => toDate;
            set => SetProperty(ref toDate, value);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // All three lookups must succeed; if any fails, nothing is assigned and the title and
            // dates keep their defaults.
            if (navigationParameters.TryGetValue(aba.cpo.BT(), out DateRangeFilterFolder filterFolder)
                && navigationParameters.TryGetValue(aba.cpo.k(), out FilterState filterState)
                && navigationParameters.TryGetValue(aba.cpo.Bt(), out IFilterReducer reducer))
            {
                Title = filterFolder.Title.ToUpper(Translator.CurrentCultureInfo);
                this.filterKey = filterFolder.Key;
                this.filterReducer = reducer;
                minDate = filterFolder.MinimumDate;
                maxDate = filterFolder.MaximumDate;
                // The selectors read the existing range from the filter state, and the property
                // setters raise change notifications.
                FromDate = filterFolder.FromDateSelector(filterState);
                ToDate = filterFolder.ToDateSelector(filterState);
                shouldStartFromMinDate = filterFolder.StartFromMinDate;
            }
            
            return Task.CompletedTask;
        }

        private async Task OnSelectFromDateAsync()
        {
            // If StartFromMinDate is set and no from date exists yet, minDate is the initial date;
            // otherwise it is FromDate. An already chosen ToDate replaces maxDate as the upper
            // limit, so the range cannot invert.
            var selectedFromDate = await dateTimePickerDialog.PickDate(
                Translator[aba.cpo.hd()],
                Translator[aba.cpo.hE()],
                null,
                shouldStartFromMinDate && FromDate == null ? minDate : FromDate,
                minDate,
                ToDate ?? maxDate);

            // A null result leaves the current FromDate as it was.
            if (selectedFromDate != null)
            {
                FromDate = selectedFromDate;
            }
        }

        private async Task OnSelectToDateAsync()
        {
            // maxDate is shown only when ToDate is null and maxDate falls on today. For example,
            // ToDate null with maxDate today at 15:00 shows maxDate, but with maxDate yesterday it
            // shows null.
            var toDateToShowInPicker = ToDate != null || maxDate == null || maxDate.Value.Date != DateTime.Today ? ToDate : maxDate;
            
            // FromDate, or minDate when it is null, is the lower limit, which mirrors the from
            // picker.
            var selectedToDate = await dateTimePickerDialog.PickDate(
                Translator[aba.cpo.hd()],
                Translator[aba.cpo.hE()],
                null,
                toDateToShowInPicker,
                FromDate ?? minDate,
                maxDate);

            if (selectedToDate != null)
            {
                ToDate = selectedToDate;
            }
        }

        private void OnCompleteSelection()
        {
            // Either date may be null here, and it is passed on as is.
            var filterAction = new DateRangeFilterAction
            {
                Key = filterKey,
                FromDate = FromDate,
                ToDate = ToDate
            };
            
            // The reducer runs before the result is set, so the filter is already updated when the
            // popup completes.
            filterReducer?.Reduce(filterAction);
            TrySetResult(FilterPopupActionResult.Completed);
        }
    }
}
