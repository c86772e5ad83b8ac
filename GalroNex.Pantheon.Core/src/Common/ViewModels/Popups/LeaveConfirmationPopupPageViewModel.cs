using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Asks whether to leave a screen with unsaved input: true leaves, false stays. Callers pass the
/// message (and sometimes the title) under the confirmation popup's keys.
/// </summary>
public sealed class LeaveConfirmationPopupPageViewModel : ConfirmationPopupPageViewModel
{
    public LeaveConfirmationPopupPageViewModel(IBaseService baseService) : base(baseService)
    {
        HeadlineText = Translator["LeaveConfirmationTitle"];
        ConfirmButtonText = Translator["Leave"];
        CancelButtonText = Translator["Stay"];
    }
}
