using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Membership;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Lists a membership's benefits, each marked included or not, under a headline and a message.
/// </summary>
public sealed class BenefitsPopupPageViewModel : BasePopupViewModel
{
    public const string TitleParameterKey = ConfirmationPopupPageViewModel.TitleParameterKey;
    public const string MessageParameterKey = ConfirmationPopupPageViewModel.MessageParameterKey;
    public const string BenefitsParameterKey = NavigationKeys.MembershipBenefits;

    private string _headlineText;
    private string _bodyText;
    private IEnumerable<MembershipBenefits> _benefits = new List<MembershipBenefits>();

    public BenefitsPopupPageViewModel(IBaseService baseService) : base(baseService)
    {
    }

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

    public IEnumerable<MembershipBenefits> Benefits
    {
        get => _benefits;
        set => SetProperty(ref _benefits, value);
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

        if (navigationParameters.TryGetValue(BenefitsParameterKey, out IEnumerable<MembershipBenefits> benefits))
        {
            Benefits = benefits;
        }
    }
}
