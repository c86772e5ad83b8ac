/*
 * Backs the suggest-a-feature page, where the user types a required message and may allow to be
 * contacted. SendFeedbackCommand posts both through IHelpRemoteService, and it is enabled only
 * while the view model is not busy and the message passes its rule. Each message edit re-queries
 * that state. After a successful send the page navigates back and shows a success toast. A back
 * navigation with unsent input waits until the user confirms in a leave popup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Diagnostics.Services;

namespace GalroNex.Pantheon.Core.ViewModels.Help
{
    public class SuggestFeaturePageViewModel : BaseViewModel
    {
        private readonly IToastService _toastService;
        private readonly IHelpRemoteService _helpRemoteService;
        private readonly INavigationService _navigationService;
        private readonly IPopupService _popupService;
        private Validatable<string> _messageText;
        private bool _canContactCustomer;
        private bool _requestSent;

        public SuggestFeaturePageViewModel(
            IBaseService baseService,
            IHelpRemoteService helpRemoteService) : base(baseService)
        {
            _toastService = baseService.ToastService;
            _helpRemoteService = helpRemoteService;
            _navigationService = baseService.NavigationService;
            _popupService = baseService.PopupService;

            MessageText = new Validatable<string>();
            MessageText.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator["GENERAL.VALIDATIONS.PLEASE_FILL_IN_THIS_FIELD"] });
            MessageText.ValueChanged += MessageTextValueChanged;

            // The command's can-execute delegate reads CanExecuteNextCommand each time the command
            // state is queried.
            SendFeedbackCommand = new AsyncCommand(async () => await ExecuteSendFeedbackCommand(), () => CanExecuteNextCommand);
        }

        public IAsyncCommand SendFeedbackCommand { get; set; }

        public bool CanExecuteNextCommand => !IsBusy && ValidateFields();

        public Validatable<string> MessageText
        {
            get => _messageText;
            set => SetProperty(ref _messageText, value);
        }

        public bool CanContactCustomer
        {
            get => _canContactCustomer;
            set => SetProperty(ref _canContactCustomer, value);
        }

        public string Description => $"{Translator["HELP.SUGGEST_FEATURE.DESCRIPTION"]} {Translator["HELP.SUGGEST_FEATURE.DESCRIPTION_CONTINUATION"]}";

        private void MessageTextValueChanged(object sender, EventArgs e)
        {
            // Makes the command query its state again after each message change, so the send
            // button follows the required rule.
            SendFeedbackCommand.RaiseCanExecuteChanged();
        }

        private bool ValidateFields()
        {
            return MessageText.IsValid;
        }

        private async Task ExecuteSendFeedbackCommand()
        {
            ShowLoader();

            Feedback feedback = new Feedback()
            {
                Text = MessageText.Value,
                CanContactCustomer = CanContactCustomer
            };

            var result = await ProcessRequest(async () => await _helpRemoteService.SendFeedback(feedback));
            // The loader is hidden once the request returns, whatever the outcome; on failure
            // nothing else happens here.
            HideLoader();

            if (result.IsSuccessful)
            {
                // Set before navigating back, so CanNavigateFromAsync lets this navigation through
                // without the leave popup.
                _requestSent = true;
                AnalyticsService.MakeSuggestionTelemetry(); 
                await _navigationService.NavigateBackAsync();
                // The toast is shown after the page has been left.
                _toastService.Success(null, Translator["HELP.SUGGEST_FEATURE.SUCCESS_MESSAGE"]);
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_requestSent)
            {
                return true;
            }

            // A null parameter set is not treated as a back navigation and goes to the base class.
            if (navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                // With no text typed and contact not allowed there is nothing to lose, so leaving
                // needs no confirmation.
                if (string.IsNullOrWhiteSpace(MessageText.Value) && !CanContactCustomer)
                {
                    return true;
                }

                var dialogParams = new NavigationParameters { ["Title"] = Translator["HELP.SUGGEST_FEATURE.TITLE"] };
                // The popup's bool result decides whether the back navigation goes ahead.
                bool canGoBack = await _popupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(dialogParams);
                return canGoBack;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();
            // The handler is detached before the field is cleared, so the Validatable no longer
            // holds a delegate to this view model.
            MessageText.ValueChanged -= MessageTextValueChanged;
            MessageText = null;
        }
    }
}
