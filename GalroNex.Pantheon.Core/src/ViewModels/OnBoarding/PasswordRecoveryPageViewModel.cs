/*
 * Drives a password reset screen with one email field and a continue command that requests reset
 * instructions and, on success, navigates to an info page. Two rules validate the field: the
 * configured email pattern and a required-value rule. The command is enabled only while not busy
 * and the email is valid, and email edits and busy changes both re-raise its can-execute on the
 * main thread. The email can be prefilled from a navigation parameter, and the same key carries it
 * to the next page.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class PasswordRecoveryPageViewModel : BaseViewModel
    {
        #region Constructor

        public PasswordRecoveryPageViewModel(IBaseService baseService, ILoginRemoteService loginRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _loginRemoteService = loginRemoteService;

            Title = Translator[StringConstants.ResetPassword];
            Email = new Validatable<string>();
            Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator[StringConstants.ErrorInvalidEmailAddress]
            });
            Email.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.ErrorRequiredField]
            });
            // Subscribed here and removed in Destroy, so the handler is attached only between
            // construction and Destroy.
            Email.ValueChanged += EmailValueChanged;
            
            // Enablement comes from CanContinue, which reads IsBusy and Email.IsValid.
            _continueAsyncCommand = new CustomAsyncCommand(ContinueCommandExecute, ContinueCommandCanExecute);
}

        #endregion

        #region Properties

        private readonly ILoginRemoteService _loginRemoteService;

        #region Commands

        private readonly IAsyncCommand _continueAsyncCommand = null!;

        public IAsyncCommand ContinueCommand => _continueAsyncCommand;
        
        #endregion

        public bool CanContinue => !IsBusy && Email.IsValid;

        private Validatable<string> _email = null!;

        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value, StringConstants.Email);
        }

        #endregion

        #region Lifecycle methods

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The value under the email key fills the field even though the local is named title,
            // which raises ValueChanged and updates the command.
            if (navigationParameters.TryGetValue(StringConstants.Email, out string title))
                Email.Value = title;
        }

        public override void Destroy()
        {
            base.Destroy();

            Email.ValueChanged -= EmailValueChanged;
        }
        
        #endregion

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // A request sets IsBusy, so the command greys out while it runs and is re-enabled
            // afterwards.
            DeviceExtensions.InvokeOnMainThreadAndForget(UpdateContinueCommand);
        }

        #region Command handling

        private async Task ContinueCommandExecute()
        {
            // Validates again on execute, so an invalid email sends nothing and shows no loader.
            if (Email.Validate())
            {
                // Only a server error gets its own message here; other statuses keep whatever
                // ProcessRequest does by default.
                var customMessages = new Dictionary<ResponseStatus, string>
                    {{ResponseStatus.ServerError, Translator[StringConstants.ErrorRequestNotSent]}};

                base.ShowLoader();
                var responseData = await ProcessRequest(() => SendInstruction(), customMessages);

                if (responseData.IsSuccessful)
                {
                    var navigationParameters = new NavigationParameters
                        {{StringConstants.Email, Email.Value}};

                    await NavigationService.NavigateAsync<PasswordRecoveryInfoPageViewModel>(navigationParameters);
                }

                // Reached whether or not the response succeeded, so the loader hides after a
                // failed request too.
                HideLoader();
            }
        }

        private bool ContinueCommandCanExecute() => CanContinue;
        private Task<ResponseData> SendInstruction() => _loginRemoteService.SendPasswordResetInstruction(Email.Value, false);

        /// <summary>
        /// The as-cast yields null for any command that is not an AsyncCommand, and then nothing is
        /// raised.
        /// </summary>
        private void UpdateContinueCommand() =>
            (_continueAsyncCommand as AsyncCommand)?.RaiseCanExecuteChanged();

        #endregion

        private void EmailValueChanged(object sender, EventArgs e)
        {
            // An empty value leaves IsDirty as it was.
            if (!string.IsNullOrEmpty(Email.Value)) Email.IsDirty = true;

            DeviceExtensions
                .InvokeOnMainThreadAndForget(UpdateContinueCommand);
        }
    }
}
