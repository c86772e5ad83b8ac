/*
 * Backs a popup for editing a date-range filter. Initialization reads the folder, filter state and
 * reducer from navigation parameters, keeps the key and bounds, and loads the current From and To
 * dates through the folder's selectors. The two select commands open a date picker whose limits
 * keep From no later than To and both inside the folder bounds. Complete wraps the chosen dates in
 * a DateRangeFilterAction, sends it to the reducer, and closes the popup with a Completed result.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Filters.DateRange
{
    public class DateRangeFilterPopupViewModel : BasePopupViewModel<FilterPopupActionResult>
    {
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private IFilterReducer _filterReducer;
        private string _filterKey;
        private DateTime? _fromDate;
        private DateTime? _toDate;
        private DateTime? _minDate;
        private DateTime? _maxDate;
        private bool _startFromMinDate;

        public DateRangeFilterPopupViewModel(IBaseService baseService, IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
        {
            _dateTimePickerDialog = dateTimePickerDialog;
            CompleteCommand = new Command(Complete);
            SelectFromDateCommand = new CustomAsyncCommand(SelectFromDate);
            SelectToDateCommand = new CustomAsyncCommand(SelectToDate);
        }

        public IAsyncCommand SelectFromDateCommand { get; }
        public ICommand SelectToDateCommand { get; }
        public ICommand CompleteCommand { get; }

        public DateTime? FromDate
        {
            get => _fromDate;
            set => SetProperty(ref _fromDate, value);
        }

        public DateTime? ToDate
        {
            get => _toDate;
            set => SetProperty(ref _toDate, value);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // All three parameters must be present; if any is missing, nothing is loaded and the
            // dates stay null.
            if (navigationParameters.TryGetValue(Constants.NavigationParameterNames.FilterFolder, out DateRangeFilterFolder filterFolder)
                && navigationParameters.TryGetValue(Constants.NavigationParameterNames.FilterState, out FilterState filterState)
                && navigationParameters.TryGetValue(Constants.NavigationParameterNames.FilterReducer, out IFilterReducer filterReducer))
            {
                Title = filterFolder.Title.ToUpperInvariant();
                _filterKey = filterFolder.Key;
                _filterReducer = filterReducer;
                _minDate = filterFolder.MinimumDate;
                _maxDate = filterFolder.MaximumDate;

                // The selectors turn the incoming filter state into the dates shown when the popup
                // opens.
                FromDate = filterFolder.FromDateSelector(filterState);

                ToDate = filterFolder.ToDateSelector(filterState);

                _startFromMinDate = filterFolder.StartFromMinDate;
            }

            return Task.CompletedTask;
        }

        private async Task SelectFromDate()
        {
            // Example: with StartFromMinDate on, no From date chosen and _minDate of 1 March, the
            // picker opens on 1 March; with the flag off, it opens with no preset date.
            var from = _startFromMinDate ? (FromDate ?? _minDate) : FromDate;
            // The upper limit is the chosen To date when there is one, otherwise the folder
            // maximum, so From cannot pass To.
            var result = await _dateTimePickerDialog.PickDate(Translator[Constants.Localization.DateFrom], Translator[Constants.Localization.Select], null, from, _minDate, ToDate ?? _maxDate);
            // An empty result keeps the current From date.
            if (result.HasValue)
                FromDate = result;
        }

        private async Task SelectToDate()
        {
            // The lower limit is FromDate, or the folder minimum if none. With no To date, the
            // picker presets _maxDate only when its day is today; otherwise, including when
            // _maxDate is null (DateTime.MaxValue), the preset stays null.
            var result = await _dateTimePickerDialog.PickDate(Translator[Constants.Localization.DateFrom], Translator[Constants.Localization.Select], null, ToDate ?? ((_maxDate ?? DateTime.MaxValue).Date == DateTime.Today ? _maxDate : ToDate), FromDate ?? _minDate, _maxDate);
            if (result.HasValue)
                ToDate = result;
        }

        /// <summary>
        /// Null dates are passed into the action unchanged.
        /// </summary>
        private void Complete()
        {
            var action = new DateRangeFilterAction
            {
                Key = _filterKey,
                FromDate = FromDate,
                ToDate = ToDate
            };

            // The reducer is null if initialization found missing parameters; the reduce step is
            // then skipped, but the popup still completes.
            _filterReducer?.Reduce(action);

            TrySetResult(FilterPopupActionResult.Completed);
        }
    }
}
