using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.TextFormatters;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;


namespace GalroNex.Pantheon.OnBoarding
{
    /// <summary>
    /// An onboarding page to step through basic task that is required in order to use our app.
    /// </summary>
    public sealed partial class CompleteProfilePage : BaseContentPage<CompleteProfilePageViewModel>
    {
    }
}
