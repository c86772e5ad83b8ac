/*
 * A single-selection picker view model with no behavior of its own; it only passes its two
 * services to the base constructor.
 */
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker;

public sealed class LanguagePickerViewModel : SingleSelectionPickerViewModel
{
    public LanguagePickerViewModel(
        IBaseService baseService,
        IDebounceDispatcher debounceDispatcher
    )
    : base(baseService, debounceDispatcher)
    {
    }
}
