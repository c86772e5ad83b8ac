/*
 * Keeps the menu header (company name, account number and picker chevron) in step with the
 * authentication state and UserContext, and routes a tap on the company picker. SetMenuProperty
 * recomputes all three values from GetCompanyName, GetAccountNumber and
 * GetCompanyPickerChevronType. It runs at construction, whenever UserContext reports a change to
 * the company name, the primary account number or setup completion, and on navigation when any
 * shown value is stale. The UserContext subscription made in the constructor is removed in
 * Destroy.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OnBoarding;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public abstract class BaseMenuViewModel : BaseViewModel
    {
        private readonly IAuthService _authService;
        private ChevronType _companyPickerChevronType;
        private string _companyNameFormatted;
        private string _accountNumberFormatted;

        public bool IsAuthenticated => _authService.IsAuthenticated;

        public ChevronType CompanyPickerChevronType
        {
            get => _companyPickerChevronType;
            set => SetProperty(ref _companyPickerChevronType, value);
        }

        public string CompanyNameFormatted
        {
            get => _companyNameFormatted;
            set => SetProperty(ref _companyNameFormatted, value);
        }

        public string AccountNumberFormatted
        {
            get => _accountNumberFormatted;
            set => SetProperty(ref _accountNumberFormatted, value);
        }

        public IAsyncCommand CompanyPickerCommand { get; set; }

        protected BaseMenuViewModel(
            IBaseService baseService,
            IAuthService authService,
            IKeyboardService keyboardService = null)
            : base(baseService, keyboardService)
        {
            // Must be assigned before SetMenuProperty runs, because the header values read
            // IsAuthenticated through this field.
            _authService = authService;

            SetMenuProperty();

            CompanyPickerCommand = new CustomAsyncCommand(NavigateToPickerOrSetupCompany);

            // The handler keeps this instance referenced by UserContext until Destroy unsubscribes
            // it.
            UserContext.PropertyChanged += OnUserContextPropertyChanged;
        }

        protected virtual void OnUserContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Other UserContext properties are ignored; only these three feed the header
                // values.
                case nameof(UserContext.CompanyName):
                case nameof(UserContext.PrimaryFinancialAccountNumber):
                case nameof(UserContext.IsCompanySetupCompleted):
                    {
                        SetMenuProperty();
                        break;
                    }
            }
        }

        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // IsAuthenticated comes from the auth service and is not among the watched UserContext
            // properties, so a sign-in or sign-out is picked up here by comparing each shown value
            // with a freshly computed one.
            if (CompanyNameFormatted != GetCompanyName() ||
               CompanyPickerChevronType != GetCompanyPickerChevronType() ||
                AccountNumberFormatted != GetAccountNumber())
            {
                SetMenuProperty();
            }

            return base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        private async Task NavigateToPickerOrSetupCompany()
        {
            // A null or empty company name sends the user to company setup, and any other value
            // opens account switching; the check is on CompanyName, not IsCompanySetupCompleted.
            if (string.IsNullOrEmpty(UserContext.CompanyName))
            {
                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
            }
            else
            {
                await NavigationService.NavigateAsync<SwitchAccountsPageViewModel>();
            }
        }

        private void SetMenuProperty()
        {
            CompanyPickerChevronType = GetCompanyPickerChevronType();
            CompanyNameFormatted = GetCompanyName();
            AccountNumberFormatted = GetAccountNumber();
        }

        private string GetAccountNumber()
        {
            // When CompanyName passes IsValid, the account number is wrapped in parentheses, so
            // 12345 becomes (12345); otherwise it is shown as is.
            return UserContext.CompanyName.IsValid() ? string.Format("({0})", UserContext.PrimaryFinancialAccountNumber) : UserContext.PrimaryFinancialAccountNumber;
        }

        private string GetCompanyName()
        {
            if (!IsAuthenticated)
            {
                // Signed-out users see a sign-in prompt in place of a company name.
                return Translator["to_start_please_sign_in"];
            }

            // A signed-in user whose setup is not completed sees the translated none text instead
            // of CompanyName.
            return UserContext.IsCompanySetupCompleted
                     ? UserContext.CompanyName
                     : Translator["none"];
        }

        private ChevronType GetCompanyPickerChevronType()
        {
            if (!IsAuthenticated)
            {
                // No chevron is shown while signed out.
                return ChevronType.None;
            }

            if (!UserContext.IsCompanySetupCompleted)
            {
                // A short-lived container scope supplies the flow-direction helper and is disposed
                // once the direction is read.
                using (var scope = AppContainer.Instance.OpenScope())
                {
                    var flowDirectionHelper = scope.Resolve<IFlowDirectionHelper>();

                    // Incomplete setup gets a sideways chevron that follows reading direction:
                    // Left for right-to-left layouts, Right otherwise.
                    return flowDirectionHelper.IsRightToLeft
                               ? ChevronType.Left
                               : ChevronType.Right;
                }
            }

            // Signed in with setup completed, the chevron is Down.
            return ChevronType.Down;
        }

        public override void Destroy()
        {
            base.Destroy();

            // Removing the handler stops UserContext changes from reaching a destroyed view model.
            UserContext.PropertyChanged -= OnUserContextPropertyChanged;
        }
    }
}
