/*
 * Lets the user pick a personal or company account for a direct debit and passes that choice on to
 * the direct debit page. InitializeAwareAsync stores the account centre and payment page type from
 * the incoming parameters. OnNextAsync forwards both unchanged, along with the chosen account
 * type. The two selection commands set their flag and then re-query whether Next can run, while
 * the flag setters keep the two choices mutually exclusive.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class AccountSelectionPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Both flags start false, which keeps NextCommand disabled until the user picks an option;
        /// the setters below never leave both true.
        /// </summary>
        private bool personalSelected;
        private bool companySelected;
        private DirectDebitAccountCentre accountCentre;
        private Type paymentPageType;

        public AccountSelectionPageViewModel(IBaseService baseService)
            : base(baseService)
        {
            // Only NextCommand has a can-execute check, so the two selection commands can always
            // run.
            NextCommand = new CustomAsyncCommand(OnNextAsync, OnNextCanExecute);
            PersonalSelectedCommand = new CustomAsyncCommand(OnPersonalSelectedAsync);
            CompanySelectedCommand = new CustomAsyncCommand(OnCompanySelectedAsync);
        }

        /// <inheritdoc/>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The account centre is replaced only when the parameter is present, so a missing
            // parameter leaves the current value in place.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.ACCOUNT_CENTRE, out DirectDebitAccountCentre accountCentre))
            {              
                this.accountCentre = accountCentre;
            }

            navigationParameters.TryGetValue(NavigationParameterConstants.PAYMENT_PAGE_TYPE, out paymentPageType);                       
        }

        /// <summary>
        /// This command navigates to the direct debit page with the selected account type
        /// </summary>
        public IAsyncCommand NextCommand { get; }

        private async Task OnNextAsync()
        {
            // The account type is Personal only when PersonalSelected is true, and every other
            // state maps to Business; this relies on OnNextCanExecute to rule out sending Business
            // when nothing was picked.
            await NavigationService.NavigateAsync<DirectDebitPageViewModel>(new NavigationParameters
            {
                { NavigationParameterConstants.ACCOUNT_CENTRE, accountCentre },
                { NavigationParameterConstants.ACCOUNT_CENTRE_TYPE,  PersonalSelected == true ? DirectDebitAccountType.Personal : DirectDebitAccountType.Business },
                { NavigationParameterConstants.PAYMENT_PAGE_TYPE, paymentPageType }
            });
        }

        private bool OnNextCanExecute()
        {
            // The selection commands only ever set a flag to true, so once either option is picked
            // this stays true.
            return PersonalSelected || CompanySelected;
        }
        
        /// <summary>
        /// This command is invoked when user selected personal account option
        /// </summary>
        public IAsyncCommand PersonalSelectedCommand { get; }

        private Task OnPersonalSelectedAsync()
        {
            // Setting the flag alone does not refresh whether Next is enabled, so NotifyCommands
            // must follow it.
            PersonalSelected = true;
            NotifyCommands();
            return Task.CompletedTask;
        }

        /// <summary>
        /// This command is invoked when user selected company account option
        /// </summary>
        public IAsyncCommand CompanySelectedCommand { get; }

        private Task OnCompanySelectedAsync()
        {
            CompanySelected = true;
            NotifyCommands();
            return Task.CompletedTask;
        }

        private void NotifyCommands()
        {
            // The refresh is posted to the main thread and not awaited, so the enabled state may
            // update after the calling command has returned.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => { ((AsyncCommand)NextCommand).RaiseCanExecuteChanged(); });
        }

        /// <summary>
        /// Indicates whether personal account is selected
        /// </summary>
        public bool PersonalSelected
        {
            get => personalSelected;
            set
            {
                SetProperty(ref personalSelected, value);

                // Only true clears the other flag, while false leaves it alone. For example,
                // PersonalSelected = true sets CompanySelected = false, and that setter sees
                // false, so it does not recurse back.
                if (value)
                {
                    CompanySelected = false;
                    OnPropertyChanged(nameof(CompanySelected));
                }
            }
        }

        /// <summary>
        ///  Indicates whether the company account is selected
        /// </summary>
        public bool CompanySelected
        {
            get => companySelected;
            set
            {
                SetProperty(ref companySelected, value);

                if (value)
                {
                    PersonalSelected = false;
                    OnPropertyChanged(nameof(PersonalSelected));
                }
            }
        }
    }
}
