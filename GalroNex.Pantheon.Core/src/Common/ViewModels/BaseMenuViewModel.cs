/*
 * Keeps the menu's company picker row (chevron, company name text and account number text) in step
 * with the sign-in state and the user context. Each shown value comes from its own Get method, and
 * UpdateCompanyPickerSection writes all three together. That refresh runs at construction, when
 * the user context reports a change to the company name, primary account number or setup state,
 * and on navigation if any stored value no longer matches a fresh computation. The picker command
 * opens company setup or account switching, and Destroy detaches the user context subscription.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using System.ComponentModel;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    /// <summary>
    /// Base menu ViewModel
    /// </summary>
    public abstract class BaseMenuViewModel : BaseViewModel
    {
        private readonly IAuthService _authService;

        private ChevronType _companyPickerChevronType;

        private string _companyNameFormatted;
        private string _accountNumberFormatted;

        private IAsyncCommand? _companyPickerCommand;

        /// <summary>
        /// Constructor for <see cref="BaseMenuViewModel"/>
        /// </summary>
        /// <param name="baseService">Base service</param>
        /// <param name="authService">Authentication service owned by <see cref="BaseMenuViewModel"/></param>
        /// <param name="keyboardService">Keyboard service</param>
        protected BaseMenuViewModel(
            IBaseService baseService,
            IAuthService authService,
            IKeyboardService? keyboardService = null) : base(baseService, keyboardService)
        {
            // This is set before UpdateCompanyPickerSection runs because the getters read
            // IsAuthenticated, which uses this field.
            _authService = authService;

            //default values
            UpdateCompanyPickerSection();

            CompanyPickerCommand = new CustomAsyncCommand(CompanyPickerAsync);

            //bind to events
            UserContext.PropertyChanged += OnUserContextPropertyChanged;
        }

        /// <summary>
        /// Whether authenticated
        /// </summary>
        public bool IsAuthenticated => _authService.IsAuthenticated;

        /// <summary>
        /// Chevron type shown in actionable row, i.e. not shown, chevron right, etc
        /// </summary>
        public ChevronType CompanyPickerChevronType
        {
            get => _companyPickerChevronType;
            set => SetProperty(ref _companyPickerChevronType, value);
        }

        /// <summary>
        /// Company name formatted
        /// </summary>
        public string CompanyNameFormatted
        {
            get => _companyNameFormatted;
            set => SetProperty(ref _companyNameFormatted, value);
        }

        /// <summary>
        /// Account number formatted
        /// </summary>
        public string AccountNumberFormatted
        {
            get => _accountNumberFormatted;
            set => SetProperty(ref _accountNumberFormatted, value);
        }

        /// <summary>
        /// Command executed when company picker has been selected
        /// </summary>
        public IAsyncCommand? CompanyPickerCommand { get => _companyPickerCommand; set => _companyPickerCommand = value; }

        /// <summary>
        /// Handle <see cref="IUserContext"/> event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected virtual void OnUserContextPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only these three property names trigger a refresh, and changes to any other user
            // context property leave the row as it is. An override that does not call base loses
            // this refresh.
            switch (e.PropertyName)
            {
                case nameof(IUserContext.CompanyName):
                case nameof(IUserContext.PrimaryFinancialAccountNumber):
                case nameof(IUserContext.IsCompanySetupCompleted):
                    UpdateCompanyPickerSection();
                    break;
            }
        }

        #region BaseVieModel override

        /// <inheritdoc />
        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Sign-in changes raise no event this class listens to, so returning to the page
            // recomputes all three values and refreshes the row when at least one differs.
            if (CompanyNameFormatted != GetCompanyNameFormatted() ||
                CompanyPickerChevronType != GetCompanyPickerChevronType() ||
                AccountNumberFormatted != GetAccountNumberFormatted())
            {
                UpdateCompanyPickerSection();
            }

            return base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        #endregion

        /// <summary>
        /// Company picker default action
        /// </summary>
        /// <returns>Awaitable Task</returns>
        private async Task CompanyPickerAsync()
        {
            // The route depends on whether CompanyName is null or empty: with no name the user
            // goes to company setup, and with any name to account switching.
            if (string.IsNullOrEmpty(UserContext.CompanyName))
            {
                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
            }
            else
            {
                await NavigationService.NavigateAsync<SwitchAccountsPageViewModel>();
            }
        }

        private void UpdateCompanyPickerSection()
        {
            CompanyPickerChevronType = GetCompanyPickerChevronType();
            CompanyNameFormatted = GetCompanyNameFormatted();
            AccountNumberFormatted = GetAccountNumberFormatted();
        }

        private string GetAccountNumberFormatted()
        {
            // When CompanyName passes IsValid, the number is placed into the localized format
            // string; otherwise the bare number is shown as it is.
            return UserContext.CompanyName.IsValid()
                ? string.Format(Translator[AppResourceKeys.CompanyPicker_AccountNumberFormat], UserContext.PrimaryFinancialAccountNumber)
                : UserContext.PrimaryFinancialAccountNumber;
        }

        private string GetCompanyNameFormatted()
        {
            // Signed-out users see the log-in prompt whatever the user context holds.
            if (!IsAuthenticated)
            {
                return Translator[AppResourceKeys.CompanyPicker_LogInToAccess];
            }

            // For example, a signed-in user whose setup is incomplete sees the setup prompt, not
            // the company name.
            return UserContext.IsCompanySetupCompleted
                ? UserContext.CompanyName
                : Translator[AppResourceKeys.CompanyPicker_SetupAccount];
        }

        private ChevronType GetCompanyPickerChevronType()
        {
            if (!IsAuthenticated)
            {
                return ChevronType.None;
            }

            // With setup unfinished, the chevron follows the reading direction: Left under
            // right-to-left layout and Right otherwise. With setup finished it is always Right.
            if (!UserContext.IsCompanySetupCompleted)
            {
                // The scope is disposed when the method returns, so the helper is resolved on each
                // call and not kept.
                using var scope = AppContainer.Instance.OpenScope();

                var flowDirectionHelper = scope.Resolve<IFlowDirectionHelper>();

                return flowDirectionHelper.IsRightToLeft ? ChevronType.Left : ChevronType.Right;
            }

            return ChevronType.Right;
        }

        /// <inheritdoc />
        public override void Destroy()
        {
            base.Destroy();
            
            // The user context holds a reference to this handler until it is removed, so
            // unsubscribing stops callbacks into a destroyed view model.
            UserContext.PropertyChanged -= OnUserContextPropertyChanged;
        }
    }
}
