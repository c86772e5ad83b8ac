/*
 * Drives the quick-access tab that shows the user's access card. It fetches the card from a remote
 * service, maps its status to which actions (add or deactivate) are offered, and picks the toast
 * to show. It lets the user activate a new number or deactivate the current one. The number and
 * its confirmation are validatables whose edits clear the "already taken" flag and refresh whether
 * activation may run. Two toast items built once in the constructor are reused and mutated rather
 * than recreated. Destroy detaches the value-change handlers added in the constructor.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Help;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public sealed class AccessCardViewModel : BaseViewModel, ITabSwitchedToAware, ITabSwitchedFromAware
    {
        /// <summary>
        /// Sent as the RaiseQuestionAboutTabIndex navigation parameter when the link inside the
        /// "already taken" toast is tapped.
        /// </summary>
        private const int RaiseQuestionAboutAccessCard = 1036;

        public AccessCardViewModel(IBaseService baseService,
            IAccessCardRemoteService accessCardRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            IKeyboardService keyboardService = null) : base(baseService, keyboardService)
        {
            _accessCardRemoteService = accessCardRemoteService;

            // Activation is gated by CanContinue, so every change to its inputs must be followed
            // by RaiseCanExecuteChanged. Deactivation has no predicate; whether it is offered is
            // driven only by CanDeactivateAccessCard.
            ActivateCardCommand = new CustomAsyncCommand(ActivateCardAsync, CanContinue);

            DeactivateCardCommand = new CustomAsyncCommand(DeactivateCardAsync);

            AccessCardNumber = new Validatable<string>();

            AccessCardNumber.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringResources.PleaseEnterAccessCardNumber]
            });

            // The pattern is read from the UI configuration once, when the view model is built.
            AccessCardNumber.AddRule(new RegExValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.AccessCardNumberRegex)
            {
                ValidationMessage = Translator[StringResources.PleaseEnterValidAccessCardNumber]
            });

            AccessCardNumber.ValueChanged += OnNumberValueChanged;

            AccessCardNumberConfirmation = new Validatable<string>();

            // The compared value is read lazily through the factory. A later change to the main
            // number does not revalidate this rule by itself, which is why OnNumberValueChanged
            // calls Validate on the confirmation.
            AccessCardNumberConfirmation.AddRule(new EqualValuesRule<string>
            {
                ValidationMessage = Translator[StringResources.ConfirmationNumbersMustBeEqual],
                CompareValueFactory = () => AccessCardNumber.Value
            });

            AccessCardNumberConfirmation.ValueChanged += OnNumberValueChanged;

            ToastLinkCommand = new CustomAsyncCommand(RaiseQuestionCommand);

            // Information toast whose text and optional link are rewritten by SetToast. It is
            // shown for ReadyToActivate, Deactivated and a failed activation.
            _toastWarningAccessCardNumberChanged = new ToastItem
            {
                ShowCloseIcon = false,
                Type = ToastType.Information,
                ShouldDismissAutomatically = false,
                IsVisible = true
            };

            // Warning toast for the two pending states; only its message is ever changed, so it
            // never carries a link.
            _toastWarningAccessCardNumberNotChangedYet = new ToastItem
            {
                ShowCloseIcon = false,
                Type = ToastType.Warning,
                ShouldDismissAutomatically = false,
                IsVisible = true
            };
        }

        public IAsyncCommand ToastLinkCommand { get; set; }
        
        public IAsyncCommand ActivateCardCommand { get; }

        public IAsyncCommand DeactivateCardCommand { get; }

        /// <summary>
        /// Example: both fields valid and matching but the server rejected the number, so
        /// _drtNumberIsAlreadyTaken is true and this returns false until either field is edited.
        /// </summary>
        public bool CanContinue()
        {
            return !IsBusy
                   && AccessCardNumber.IsValid
                   && AccessCardNumberConfirmation.IsValid
                   && !_drtNumberIsAlreadyTaken;
        }

        public ToastItem Toast
        {
            get => _toast;
            set => SetProperty(ref _toast, value);
        }

        public bool CanAddAccessCard
        {
            get => _canAddAccessCard;
            set => SetProperty(ref _canAddAccessCard, value);
        }

        public bool CanDeactivateAccessCard
        {
            get => _canDeactivateAccessCard;
            set => SetProperty(ref _canDeactivateAccessCard, value);
        }

        public Validatable<string> AccessCardNumber
        {
            get => _accessCardNumber;
            set => SetProperty(ref _accessCardNumber, value);
        }

        public Validatable<string> AccessCardNumberConfirmation
        {
            get => _accessCardNumberConfirmation;
            set => SetProperty(ref _accessCardNumberConfirmation, value);
        }

        public AccessCardStatus AccessCardStatus
        {
            get => _accessCardStatus;
            set => SetProperty(ref _accessCardStatus, value);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                await OnSwitchedTo(cancellationToken);
            });
        }

        /// <summary>
        /// Resets the toast, loads the card and rebuilds the region from its status. It runs on
        /// every navigation to the page as well as on tab switches.
        /// </summary>
        public async Task OnSwitchedTo(CancellationToken cancellationToken = new CancellationToken())
        {
            ShowLoader(false, null, false);

            Toast = null;

            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[StringResources.CurrentMenuQuickAccess]);

            ResponseData<AccessCard> response = await ProcessRequest(() =>
                _accessCardRemoteService.GetAccessCard(cancellationToken), null, true, false);         

            if (response.IsSuccessful && response.Data != null)
            {
                AccessCardStatus = response.Data.Status;

                // Prefers the current number and falls back to the old one. For example, an empty
                // AccessCardNumber with OldAccessCardNumber "123" shows "123".
                var drtReceivedAccessCardNumber =
                    string.IsNullOrWhiteSpace(response.Data.AccessCardNumber)
                        ? response.Data.OldAccessCardNumber
                        : response.Data.AccessCardNumber;

                // A status not listed here leaves the add/deactivate flags and the number as they
                // were, with the toast already cleared above.
                switch (AccessCardStatus)
                {
                    case AccessCardStatus.Active:
                        SetAccessCardRegionState(false, true, drtReceivedAccessCardNumber);
                        break;
                    case AccessCardStatus.NoCard:
                        SetAccessCardRegionState(true, false, string.Empty);
                        break;
                    case AccessCardStatus.ReadyToActivate:
                        SetAccessCardRegionState(true,
                            false,
                            string.Empty,
                            Translator[StringResources.PleaseCallDynamicsCrmToCompleteAccessCardNumberUpdate]);
                        break;
                    case AccessCardStatus.Deactivated:
                        SetAccessCardRegionState(false,
                            true,
                            drtReceivedAccessCardNumber,
                            Translator[StringResources.AccessCardUpdatePending]);
                        break;
                    case AccessCardStatus.PendingAssociation:
                        SetAccessCardRegionState(drtReceivedAccessCardNumber,
                            Translator[StringResources.PleaseConfirmTheAccessCardForUsage]);
                        break;
                    case AccessCardStatus.PendingDeactivation:
                        SetAccessCardRegionState(drtReceivedAccessCardNumber,
                            Translator[StringResources.PleaseConfirmTheAccessCardDeactivation]);
                        break;
                }
            }
            else
            {
                // A failed request or empty data hides both actions and blanks the number, marking
                // it not dirty.
                CanAddAccessCard = false;
                CanDeactivateAccessCard = false;
                AccessCardNumber.Value = string.Empty;
                AccessCardNumber.IsDirty = false;
                Toast = null;
            }

            HideLoader(false);
        }

        public Task OnSwitchedFrom()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Pending states: neither action is offered, the number stays visible, and the warning
        /// toast carries the message.
        /// </summary>
        private void SetAccessCardRegionState(string accessCardNumber, string toastText)
        {
            SetAccessCardRegionState(false, false, accessCardNumber);

            _toastWarningAccessCardNumberNotChangedYet.LinkableMessage = toastText;

            Toast = _toastWarningAccessCardNumberNotChangedYet;
        }

        /// <summary>
        /// Non-pending states with a message use the information toast. Because SetToast defaults
        /// the link arguments to null, any link left over from a failed activation is removed.
        /// </summary>
        private void SetAccessCardRegionState(bool canAdd,
            bool canDeactivate,
            string accessCardNumber,
            string toastText)
        {
            SetAccessCardRegionState(canAdd, canDeactivate, accessCardNumber);

            SetToast(toastText);

            Toast = _toastWarningAccessCardNumberChanged;
        }

        private void SetAccessCardRegionState(bool canAdd,
            bool canDeactivate,
            string accessCardNumber)
        {
            CanAddAccessCard = canAdd;
            CanDeactivateAccessCard = canDeactivate;
            AccessCardNumber.Value = accessCardNumber;
        }

        /// <summary>
        /// Mutates the shared information toast in place; callers then assign it to Toast.
        /// </summary>
        private void SetToast(string toastText,
            ICommand toastLinkCommand = null,
            string toastLinkStartPattern = null,
            string toastLinkEndPattern = null)
        {
            _toastWarningAccessCardNumberChanged.LinkableMessage = toastText;
            _toastWarningAccessCardNumberChanged.LinkCommand = toastLinkCommand;
            _toastWarningAccessCardNumberChanged.LinkPatternStart = toastLinkStartPattern;
            _toastWarningAccessCardNumberChanged.LinkPatternEnd = toastLinkEndPattern;
        }

        /// <summary>
        /// Sends the entered number for activation. On success the status moves to
        /// PendingAssociation and the warning toast asks for confirmation.
        /// </summary>
        private async Task ActivateCardAsync()
        {
            ShowLoader();

            Toast = null;

            ResponseData response = await ProcessRequest(() =>
                _accessCardRemoteService.ActivateAccessCard(AccessCardNumber.Value), null, false, true);

            if (response.IsSuccessful)
            {
                AccessCardStatus = AccessCardStatus.PendingAssociation;

                SetAccessCardRegionState(AccessCardNumber.Value,
                    Translator[StringResources.PleaseConfirmTheAccessCardForUsage]);
            }
            else
            {
                // Any unsuccessful response is handled as the number being taken. The flag blocks
                // CanContinue until the user edits a field.
                AccessCardStatus = AccessCardStatus.ReadyToActivate;

                _drtNumberIsAlreadyTaken = true;

                // The link command opens the raise-question page. The two patterns mark where the
                // link sits in the message and are passed as resource keys, not translated text.
                SetToast(Translator[StringResources.AccessCardNumberAlreadyTaken],
                    ToastLinkCommand,
                    StringResources.AccessCardUpdateNoticeWithFirstPortion,
                    StringResources.AccessCardUpdateNoticeWithSecondPortion);

                Toast = _toastWarningAccessCardNumberChanged;

                AccessCardNumber.IsDirty = false;

                // Needed so the button disables now that _drtNumberIsAlreadyTaken is set; no field
                // change will trigger it.
                ActivateCardCommand.RaiseCanExecuteChanged();
            }
            
            HideLoader();
        }

        private async Task DeactivateCardAsync()
        {
            // The toast is cleared before the popup, so it stays cleared even if the user cancels.
            Toast = null;

            NavigationParameters popupParameters = new NavigationParameters
            {
                [NavigationParameter.Title] = Translator[StringResources.CardDeactivation],
                [NavigationParameter.Message] = Translator[StringResources.DeactivateAccessCardText],
                [NavigationParameter.AcceptButtonText] = Translator[StringResources.Deactivate],
                [NavigationParameter.PageName] = Translator[StringResources.CardDeactivation],
                [NavigationParameter.CancelButtonText] = Translator[StringResources.Cancel],
                [NavigationParameter.HideCancelButton] = false
            };

            var shouldDeactivateCard = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParameters);

            // Cancelling returns before the loader is shown, so there is nothing to hide.
            if (!shouldDeactivateCard)
            {
                return;
            }

            ShowLoader();

            ResponseData response = await ProcessRequest(() =>
                _accessCardRemoteService.DeactivateAccessCard(AccessCardNumber.Value), null, true, true);

            if (response.IsSuccessful)
            {
                AccessCardStatus = AccessCardStatus.PendingDeactivation;

                AccessCardNumber.IsDirty = false;

                SetAccessCardRegionState(AccessCardNumber.Value,
                    Translator[StringResources.PleaseConfirmTheAccessCardDeactivation]);
            }
            else
            {
                // On failure only the status changes; the action flags, number and toast are left
                // untouched.
                AccessCardStatus = AccessCardStatus.Deactivated;
            }

            HideLoader();
        }

        /// <summary>
        /// Opens the raise-question page preselected for the access card topic and marks it as
        /// opened from here.
        /// </summary>
        private async Task RaiseQuestionCommand()
        {
            NavigationParameters navigationParameters = new NavigationParameters
            {
                [NavigationParameter.RaiseQuestionAboutTabIndex] =
                    RaiseQuestionAboutAccessCard,
                [NavigationParameter.RaiseQuestionFrom] = 
                    true
            };

            await NavigationService.NavigateAsync<RaiseQuestionPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Shared handler for both fields. A change to the main number revalidates the confirmation
        /// against the new value. Any edit clears the "already taken" flag and re-queries
        /// CanContinue.
        /// </summary>
        private void OnNumberValueChanged(object sender, EventArgs e)
        {
            if (sender == AccessCardNumber)
            {
                AccessCardNumberConfirmation.Validate();
            }

            _drtNumberIsAlreadyTaken = false;

            ActivateCardCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Unsubscribes the handlers added in the constructor before base cleanup.
        /// </summary>
        public override void Destroy()
        {
            AccessCardNumber.ValueChanged -= OnNumberValueChanged;

            AccessCardNumberConfirmation.ValueChanged -= OnNumberValueChanged;

            base.Destroy();
        }
        
        private readonly IAccessCardRemoteService _accessCardRemoteService;

        /// <summary>
        /// Information toast; see the constructor.
        /// </summary>
        private readonly ToastItem _toastWarningAccessCardNumberChanged;

        private readonly ToastItem _toastWarningAccessCardNumberNotChangedYet;

        private Validatable<string> _accessCardNumber;

        private Validatable<string> _accessCardNumberConfirmation;

        private bool _canAddAccessCard;

        private ToastItem _toast;

        /// <summary>
        /// Set only when an activation request fails and cleared on any edit to either number
        /// field.
        /// </summary>
        private bool _drtNumberIsAlreadyTaken;
        
        private bool _canDeactivateAccessCard;

        private AccessCardStatus _accessCardStatus;
    }
}
