/*
 * A single-selection picker view model that adds a bindable flag for showing dial codes, read from
 * the navigation parameters once the base picker has finished its own initialization.
 */
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public class CountryPickerViewModel : SingleSelectionPickerViewModel
    {
        public CountryPickerViewModel(IBaseService baseService, IDebounceDispatcher debounceDispatcher)
            : base(baseService, debounceDispatcher)
        {
        }

        private bool _showDialCode;
        public bool ShowDialCodes
        {
            get => _showDialCode;
            set => SetProperty(ref _showDialCode, value, nameof(ShowDialCodes));
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {

            await base.InitializeAwareAsync(navigationParameters);

            // The flag changes only when the parameters hold a bool under the key "ShowDialCodes";
            // otherwise it keeps its current value, false by default.
            if (navigationParameters.TryGetValue<bool>(nameof(ShowDialCodes), out var showDialCode))
                ShowDialCodes = showDialCode;

        }
    }
}
