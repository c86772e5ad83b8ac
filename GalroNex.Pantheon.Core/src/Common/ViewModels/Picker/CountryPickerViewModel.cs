/*
 * Adds a dial-code display flag to the single-selection picker and reads it from the navigation
 * parameters after the base initialization runs.
 */
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker;

public sealed class CountryPickerViewModel : SingleSelectionPickerViewModel
{
    private bool _showDialCodes;

    public CountryPickerViewModel(
        IBaseService baseService,
        IDebounceDispatcher debounceDispatcher)
        : base(baseService, debounceDispatcher)
    {
    }

    public bool ShowDialCodes
    {
        get => _showDialCodes;
        set => SetProperty(ref _showDialCodes, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        // The flag changes only when a bool parameter named after the property is present;
        // otherwise it keeps its current value.
        if (navigationParameters.TryGetValue(nameof(ShowDialCodes), out bool showDialCodes))
        {
            ShowDialCodes = showDialCodes;
        }
    }
}
