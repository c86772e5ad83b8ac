using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Popup with a headline, a message and a list of buttons; completes with the tapped button's
/// ButtonCode, or 0 when dismissed.
/// </summary>
public sealed class ActionsPopupPageViewModel : BasePopupViewModel<int>
{
    public const string ButtonsParameterKey = NavigationKeys.PopupOtherButtons;
    public const string TitleParameterKey = ConfirmationPopupPageViewModel.TitleParameterKey;
    public const string MessageParameterKey = ConfirmationPopupPageViewModel.MessageParameterKey;

    private string _headlineText;
    private string _bodyText;
    private IList<ActionPopupButton> _otherButtons = new List<ActionPopupButton>();

    public ActionsPopupPageViewModel(IBaseService baseService) : base(baseService)
    {
        OtherButtonCommand = new Command<ActionPopupButton>(button => TrySetResult(button?.ButtonCode ?? 0));
    }

    public ICommand OtherButtonCommand { get; }

    public string HeadlineText
    {
        get => _headlineText;
        set => SetProperty(ref _headlineText, value);
    }

    public string BodyText
    {
        get => _bodyText;
        set => SetProperty(ref _bodyText, value);
    }

    public IList<ActionPopupButton> OtherButtons
    {
        get => _otherButtons;
        set => SetProperty(ref _otherButtons, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        if (navigationParameters == null)
        {
            return;
        }

        if (navigationParameters.TryGetValue(TitleParameterKey, out string title))
        {
            HeadlineText = title;
        }

        if (navigationParameters.TryGetValue(MessageParameterKey, out string message))
        {
            BodyText = message;
        }

        if (navigationParameters.TryGetValue(ButtonsParameterKey, out IList<ActionPopupButton> buttons))
        {
            OtherButtons = buttons;
        }
    }
}
