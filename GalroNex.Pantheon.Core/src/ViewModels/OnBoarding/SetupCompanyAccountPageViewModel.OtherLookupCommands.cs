/*
 * Handles the company-account onboarding page's actions: navigating to the registration-completed
 * page, picking an invoicing operator or state, validating phone and tax numbers, and loading
 * fiscal statuses and countries. Most methods hand their work to manager objects and then update
 * page state such as SelectedCountry or NextCommand. Fiscal status loading stores the status in
 * FiscalDataManager before it derives tax settings and the e-invoicing flag from it, then loads
 * the type configuration and starts account loading.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using Debug = System.Diagnostics.Debug;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// Swaps the main page for a navigation page on RegistrationCompletedPageViewModel. The
        /// membership code is always passed to it.
        /// </summary>
        private async Task ExecuteRedirectToHomePage()
        {
            var navigationParameters = new NavigationParameters
            {
                [NavigationParameterNameConstants.MembershipCode] = _membershipCode
            };

            // The account id is added only when it is non-empty, so a null or empty id never
            // reaches the next page.
            if (!string.IsNullOrEmpty(_accountId))
            {
                navigationParameters.Add(NavigationParameterNameConstants.AccountId, _accountId);
            }

            await NavigationService.
                ReplaceMainPageWithNavigationPageAsync
                    <ApplicationNavigationPageViewModel, RegistrationCompletedPageViewModel>(navigationParameters);
        }

        private async Task ExecuteSelectInvoiceOperator()
        {
            await
                
                FiscalDataPickerService.ExecuteSelectInvoicingOperator(
                    FiscalDataManager, 
                    OnInvoicingOperatorSelected,
                    TaxManager.TaxVatNumber,
                    TaxManager.IsNotVatRegistered,
                    null);
        }

        private async Task ExecuteSelectState()
        {
            // The lambda sets email, website and both telephone values to null in one chained
            // assignment. It is passed to the overload together with SelectedCountry.
            await ExecuteSelectState(
                () => EmailAddress.Value = CompanyWebsiteUrl.Value = Telephone1.Value = CompanyTelephone2.Value = null,
                SelectedCountry);
        }

        private async Task ExecuteValidateTelephonePrimaryNumber(string newValue)
        {
            await PhoneNumberManager.ValidatePhonePrimaryNumber(newValue);
        }

        private async Task ExecuteValidateTelephoneSecondaryNumber(string newValue)
        {
            await PhoneNumberManager.ValidatePhoneSecondaryNumber(newValue);
        }

        private async Task ExecuteVerifyVatTaxNumber(bool wasVatNumberEntered)
        {
            // The current centre country is read twice: once as the country argument and once to
            // get the validation state id. The fiscal status type id is null when no type is
            // selected.
            await TaxManager.ValidateTaxNumber(
                GetCurrentCentreCountry(),
                TaxManager.TaxVatNumber.Value,
                StateManager.GetApiTaxVatValidationStateId(GetCurrentCentreCountry()),
                FiscalDataManager.SelectedFiscalStatusType?.Id,
                _accountId);
            // Re-evaluates NextCommand after validation so the Next button's enabled state
            // reflects the new tax-number result.
            NextCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteLoadFiscalStatusesCollection(string accountId)
        {
            var response = await
                ProcessRequest<FiscalStatus>(() => FiscalDataManager.LoadFiscalStatusById(accountId),
                    null,
                    false,
                    false);

            // A null or failed response leaves all fiscal and tax state unchanged.
            if (response != null && response.IsSuccessful)
            {
                FiscalDataManager.FiscalStatus = response.Data;

                TaxManager.TaxNumberSetting = FiscalDataManager.FiscalStatus.TaxNumberSetting;
                // Runs after TaxNumberSetting is assigned, so the reset uses the newly loaded
                // setting.
                TaxManager.ResetIsNotVatRegistered(TaxManager.TaxNumberSetting);

                // Types are sorted by DisplayName only when there are two or more. A null list
                // makes the lifted comparison false, so it is skipped.
                if (FiscalDataManager.FiscalStatus?.Types?.Count > 1)
                {
                    FiscalDataManager.FiscalStatus.Types = FiscalDataManager.FiscalStatus.Types
                        .OrderBy(_ => _.DisplayName).ToList();
                }

                // True only for zero types and at least one extended field. For example, an empty
                // Types list with two fields gives true, while a null Types list gives false
                // because null == 0 is false.
                FiscalDataManager.IsEInvoicing = FiscalDataManager.FiscalStatus?.Types?.Count == 0 &&
                    FiscalDataManager.FiscalStatus?.ExtendedDataFields?.Count > 0;

                await FiscalDataManager.LoadFiscalStatusTypesConfiguration(accountId);

                ExecuteLoadAccountAsync(null);
            }
        }

        private async Task ExecuteLoadCountries()
        {
            var response = await CountryManager.LoadCountries();

            if (response.IsSuccessful && response.Data != null)
            {
                // On the VO journey the account is loaded and its address country name is matched
                // against country DisplayName. On the membership journey the user's native country
                // name is matched instead.
                if (IsVOJourney)
                {
                    var accountResponse = await CompanyManager.LoadAccount(UserContext.AccountId);
                    if (accountResponse.IsSuccessful && accountResponse.Data != null)
                    {
                        _account = accountResponse.Data;
                        SelectedCountry = response.Data.FirstOrDefault(country =>
                            country.DisplayName == _account.Address.Country);
                    }
                }
                else if (IsMembershipJourney)
                    SelectedCountry =
                        response.Data.FirstOrDefault(_ => _.DisplayName == UserInfo.NativeCountryName);

                // Country validation runs when no country matched or neither journey applies.
                if (SelectedCountry == null)
                    await ValidateCountry();
            }

            // The registration-number rule is added on the main thread even when loading the
            // countries fails.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => OnAddValidationRules(_ => _.RegistrationNumber));
        }
    }
}
