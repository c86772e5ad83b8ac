using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Profile;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// First step of changing the sign-in email: the new address and the current password. The
    /// password is checked against the current address, a verification email is sent to the new
    /// one, and VerifyEmailPage finishes the change.
    /// </summary>
    public sealed class UpdateEmailPageViewModel : BaseViewModel
    {
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly ITokenProvider _tokenProvider;

        private string _oldEmail;

        public UpdateEmailPageViewModel(
            IBaseService baseService,
            IProfileRemoteService profileRemoteService,
            IRegistrationRemoteService registrationRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            ITokenProvider tokenProvider)
            : base(baseService)
        {
            _profileRemoteService = profileRemoteService;
            _registrationRemoteService = registrationRemoteService;
            _tokenProvider = tokenProvider;

            NewEmail = new Validatable<string>();
            NewEmail.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator["ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.EMAIL_REQUIRED"]
            });
            NewEmail.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator["ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.EMAIL_INVALID"]
            });
            NewEmail.AddRule(new NotEqualValuesRule<string>
            {
                CompareValueFactory = () => OldEmail,
                ValidationMessage = Translator["ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.EMAIL_SAME_AS_CURRENT"]
            });

            Password = new Validatable<string>();
            Password.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator["ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.PASSWORD_REQUIRED"]
            });

            UpdateEmailCommand = new CustomAsyncCommand(UpdateEmailAsync, () => !IsBusy);
        }

        public IAsyncCommand UpdateEmailCommand { get; }

        public string OldEmail
        {
            get => _oldEmail;
            private set => SetProperty(ref _oldEmail, value);
        }

        public Validatable<string> NewEmail { get; }

        public Validatable<string> Password { get; }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters != null && navigationParameters.TryGetValue(NavigationKeyNames.ProfileEmailAddress, out string email))
            {
                OldEmail = email;
            }
        }

        private async Task UpdateEmailAsync()
        {
            // Both fields are validated so both show their errors at once.
            bool isValid = NewEmail.Validate() & Password.Validate();
            if (!isValid)
            {
                return;
            }

            using (BusyLoading(true))
            {
                var signIn = await ProcessRequest(() => _profileRemoteService.VerifySignIn(new VerifySignInRequest
                {
                    Email = OldEmail,
                    Password = Password.Value
                }));

                if (!signIn.IsSuccessful)
                {
                    return;
                }

                var verification = await ProcessRequest(() => _registrationRemoteService.VerifyCustomersEmail(NewEmail.Value, false, _tokenProvider.Token));
                if (!verification.IsSuccessful)
                {
                    return;
                }

                await NavigationService.NavigateAsync<VerifyEmailPageViewModel>(new NavigationParameters
                {
                    { Key.OldEmail, OldEmail },
                    { Key.NewEmail, NewEmail.Value },
                    { Key.Password, Password.Value },
                    { Key.OtpInputRequired, verification.Data?.OtpInputRequired ?? false }
                });
            }
        }
    }
}
