/*
 * Shows a before-and-after comparison of an account's billing name, address and tax/VAT number,
 * then submits the updated account with an option to reissue invoices from a given date.
 * InitializeAwareAsync reads the old and updated accounts, the reissue date and the fiscal status
 * from navigation parameters. It then raises change notifications so the view re-reads the
 * computed detail strings. The save command sends the update through the remote service and, on
 * success or a 409 conflict, navigates back twice, handing the result to the page that is reached.
 * Any other failure keeps the user on this page.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.FiscalStatus;


namespace GalroNex.Pantheon.Core.Accounts
{
    public class BillingDetailsChangedPageViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAccountRemoteService _accountRemoteService;

        private DateTime _reissueFromDate;
        private Account _oldAccount;
        private Account _updatedAccount;
        private bool _reissueInvoices;
        private FiscalStatus _fiscalStatus;

        public BillingDetailsChangedPageViewModel(IBaseService baseService, IAccountRemoteService accountRemoteService) : base(baseService)
        {
            this._navigationService = baseService.NavigationService;
            this._accountRemoteService = accountRemoteService;

            // Reissuing is requested by default, so the user has to opt out rather than opt in.
            ReissueInvoices = true;
            // The lambda reads CanExecuteSaveCommand on every check, so the command follows the
            // current value of IsBusy instead of a value captured at construction.
            SaveCommand = new AsyncCommand(ExecuteSaveCommand, () => CanExecuteSaveCommand);
        }

        public IAsyncCommand SaveCommand { get; }

        public bool CanExecuteSaveCommand => !IsBusy;

        public bool ReissueInvoices
        {
            get => _reissueInvoices;
            set => SetProperty(ref _reissueInvoices, value);
        }

        /// <summary>
        /// These four properties are computed and have no backing field or SetProperty call, so the
        /// view only sees new values when RaisePropertyChanged is raised for them by name.
        /// </summary>
        public string OldDetails => GetAccountDetails(_oldAccount);

        public string NewDetails => GetAccountDetails(_updatedAccount);

        public string OldTaxVatNumber => GetTaxVatNumber(_oldAccount);

        public string NewTaxVatNumber => GetTaxVatNumber(_updatedAccount);

        public DateTime ReissueFromDate
        {
            get => _reissueFromDate;
            set => SetProperty(ref _reissueFromDate, value);
        }

        #region -- Overrides --

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The helpers below return empty strings when an account is null, so a page opened
            // without an account shows blanks instead of failing.
            navigationParameters.TryGetValue("Account", out _updatedAccount);
            navigationParameters.TryGetValue("OldAccount", out _oldAccount);
            navigationParameters.TryGetValue("ReissueFromDate", out _reissueFromDate);
            navigationParameters.TryGetValue("FiscalStatus", out _fiscalStatus);

            // The fields were written directly rather than through the property setters, so no
            // notification has fired yet; without these calls the view would keep showing its
            // initial empty values.
            base.RaisePropertyChanged(nameof(OldDetails));
            base.RaisePropertyChanged(nameof(OldTaxVatNumber));
            base.RaisePropertyChanged(nameof(NewDetails));
            base.RaisePropertyChanged(nameof(NewTaxVatNumber));
            base.RaisePropertyChanged(nameof(ReissueFromDate));
        }

        #endregion

        #region -- Private helpers --

        private async Task ExecuteSaveCommand()
        {
            ShowLoader();

            // ProcessRequest wraps the remote call and returns a result whose IsSuccessful, Data
            // and StatusCode drive the branching below.
            var result = await ProcessRequest<Account>(async () => await _accountRemoteService.UpdateCompanyAccount(_updatedAccount, ReissueFromDate, ReissueInvoices));

            // The loader is hidden before branching, so it is cleared on every path, including the
            // early return.
            HideLoader();

            var newNavigationParameters = new NavigationParameters();

            if (result.IsSuccessful)
            {
                newNavigationParameters.Add("Account", result.Data);
                newNavigationParameters.Add("FiscalStatus", _fiscalStatus);
            }
            else if(result.StatusCode == 409)
            {
                // A 409 still leaves the page, but the page reached receives a conflict flag
                // instead of an updated account.
                newNavigationParameters.Add("AccountUpdateConflict", true);
            }
            else
            {
                // Any other failure stays on this page without navigating, so the user can try
                // saving again.
                return;
            }

            // The first back step pops this page with no parameters; only the page reached by the
            // second step receives newNavigationParameters.
            await _navigationService.NavigateBackAsync();
            await _navigationService.NavigateBackAsync(newNavigationParameters);
        }

        private string GetAccountDetails(Account account)
        {
            // A missing billing address gives an empty string even when the account has a name.
            if (account is null || account.BillingAddress is null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(account.Name))
            {
                stringBuilder.Append(account.Name);
                stringBuilder.Append("\n");
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.AddressLine1))
            {
                stringBuilder.Append(account.BillingAddress.AddressLine1);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.AddressLine2))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.AddressLine2);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.AddressLine3))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.AddressLine3);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.City))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.City);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.Postcode))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.Postcode);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.CountyStateProvince))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.CountyStateProvince);
            }

            if (!string.IsNullOrWhiteSpace(account.BillingAddress.Country))
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(account.BillingAddress.Country);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// A null account, or a null or whitespace-only number, gives an empty string, so the view
        /// never receives null.
        /// </summary>
        private string GetTaxVatNumber(Account account)
        {
            if (!string.IsNullOrWhiteSpace(account?.TaxVatNumber))
                return account.TaxVatNumber;


            return string.Empty;
        }

        #endregion
    }
}
