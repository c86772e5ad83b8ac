using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Shown when a guest opens a feature that needs an account: sign in, register or stay a
    /// guest. The answer is the popup's result.
    /// </summary>
    public sealed class SuggestAuthenticatePopupViewModel : BasePopupViewModel<AuthSuggestionResult>
    {
        public SuggestAuthenticatePopupViewModel(IBaseService baseService) : base(baseService)
        {
            LoginCommand = new Command(() => TrySetResult(AuthSuggestionResult.Login));
            RegisterCommand = new Command(() => TrySetResult(AuthSuggestionResult.Register));
            CancelCommand = new Command(() => TrySetResult(AuthSuggestionResult.Cancel));
        }

        public Command LoginCommand { get; }

        public Command RegisterCommand { get; }

        public Command CancelCommand { get; }
    }
}
