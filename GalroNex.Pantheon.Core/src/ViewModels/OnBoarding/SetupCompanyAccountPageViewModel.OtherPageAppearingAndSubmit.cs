/*
 * Fills the company setup page from navigation parameters on appearing, then loads country, tax,
 * state, account and map-centre data in sequence before recording the initial form values. Tax
 * variables come from a billing location chosen by journey: the virtual office journey reads it
 * from the building's contract generation, the membership journey reuses the stored code, and
 * other journeys use the selected country. Submitting after coming back with a purchase request
 * goes straight to purchase review. Otherwise it can trim the navigation stack, decides on the
 * payment step and, for virtual office or membership journeys, validates the fiscal status.
 * Registration sends one of two join requests and replaces the main page on success.
 */
#region Using
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Routing;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Diagnostics;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Extensions.Resources;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Pages.VirtualOffice;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.Utils.TaxManagement;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.VirtualOffice;
using Refit;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
#endregion

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// PageAppearing
        /// </summary>
        public override async Task PageAppearingAsync(INavigationParameters parameters)
        {
            // The loader stays visible across the whole load sequence and is hidden only after the
            // phone values are captured.
            ShowLoader(false);

            await base.PageAppearingAsync(parameters);

            // Each parameter is optional, so a missing key leaves the current value unchanged.
            if (parameters.TryGetValue(ParameterKey.Title.GetDescription(), out string title))
            {
                Title = title;
            }

            if (parameters.TryGetValue(ParameterKey.IsRegistrationJourney.GetDescription(), out bool isRegistrationJourney))
            {
                IsRegistrationJourney = isRegistrationJourney;
            }

            if (parameters.TryGetValue(ParameterKey.SavedCompanyName.GetDescription(), out string atsSavedCompanyName))
            {
                _atsCompanyName = atsSavedCompanyName;
            }

            if (parameters.TryGetValue(ParameterKey.SavedVatNumber.GetDescription(), out string atsSavedVatNumber))
            {
                _atsVatNumber = atsSavedVatNumber;
            }

            GetCompanyClosedCentreInformation(parameters);

            GetInitialConfigurationData(parameters);

            // These notifications follow the parameter reads so that text bound to the
            // registration flag and configuration reflects the new values.
            OnPropertyChanged(nameof(RegistrationSubmitButtonText));

            OnPropertyChanged(nameof(ViewTitle));

            OnPropertyChanged(nameof(CompanyFormNumberInfoText));

            // These loads must finish before SetInitialData so that the company details, fiscal
            // status and selected country it records are populated.
            await InitializeAccountSetupData(parameters);

            await LoadCurrentContextData();

            await GetMapCentres();

            // A null fiscal status type or country passes null here rather than failing.
            SetInitialData(_companyDetails, TaxManager.IsNotVatRegistered, FiscalDataManager.SelectedFiscalStatusType?.Id, SelectedCountry?.Name);

            // Captured after every load so that the initial phone values match what was loaded,
            // not the empty defaults.
            PhoneNumberManager.InitialPhonePrimary = PhoneNumberManager.PhonePrimary.Value;
            PhoneNumberManager.InitialPhoneSecondary = PhoneNumberManager.PhoneSecondary.Value;

            HideLoader();
        }

        async Task InitializeAccountSetupData(INavigationParameters parameters)
        {
            // Returning by back navigation skips all reloading, keeping the data already on the
            // page.
            if (parameters.NavigationMode == NavigationMode.Back) return;

            // Countries are loaded only once. The profile country lookup runs only outside the
            // registration journey.
            if (!CountryManager.HasCountries)
            {
                if (!IsRegistrationJourney)
                {
                    await GetProfileCountryIsoCode();
                }

                await ValidateCountryCultureAndContractCurrencies();
            }

            // Runs on every forward appearance, even when countries were already loaded.
            await TaxManager.ValidateTaxNumberWithoutExistingRules(SelectedCountry, GetBillingAddress());

            if (SelectedCountry != null)
            {
                // States can only be loaded for a chosen country.
                await StateManager.LoadStates(SelectedCountry);
            }

            if (!_isMembershipOnlyJourney)
            {
                // The membership-only journey skips loading account details.
                await LoadAccountDetails();
            }
        }

        /// <summary>
        /// TaxVariablesAreValid
        /// </summary>
        public async Task TaxVariablesAreValid()
        {
            // The loading scope is disposed on every exit path, including the early returns below.
            using (Loading(false))
            {
                string billingLocationIsoCode = null;

                if (IsVOJourney || IsMembershipJourney)
                {
                    billingLocationIsoCode = _billingLocationIsoCode;

                    if (IsVOJourney)
                    {
                        var fiscalStatusTypesResponse = await ProcessRequest(() => HomesRepository.GetContractGeneration(VirtualOfficeSearchArgs.BuildingId, CancellationToken.None));

                        // A failed request ends the method without loading any tax configuration.
                        if (!fiscalStatusTypesResponse.IsSuccessful) return;

                        // The null-conditional operator short-circuits the whole chain, so a
                        // missing address yields null. The check below then fails and
                        // LoadTaxConfiguration runs with null.
                        billingLocationIsoCode = _billingLocationIsoCode = fiscalStatusTypesResponse.Data.Address?.CountryIsoCode.ToString(CultureInfo.InvariantCulture);
                    }

                    // For example, a billing location of "ESP" and a company billing address in
                    // "ESP" load the fiscal data here and return early. "FRA" instead falls
                    // through to LoadTaxConfiguration.
                    if (!_billingLocationIsoCode.IsNullOrEmpty() && _companyDetails.BillingAddress.CountryIsoCode == _billingLocationIsoCode)
                    {
                        await FiscalDataManager.LoadFiscalStatus(_companyDetails, CancellationToken.None);

                        await FiscalDataManager.LoadFiscalStatusTypesConfiguration(_companyDetails.BillingAddress.CountryIsoCode);

                        // The setting is copied before the reset because the reset takes it as
                        // input.
                        TaxManager.TaxNumberSetting = FiscalDataManager.FiscalStatus.TaxNumberSetting;

                        TaxManager.ResetIsNotVatRegistered(TaxManager.TaxNumberSetting);

                        AssignDefaultCulturePerCountry(_companyDetails);

                        return;
                    }
                }
                else
                {
                    // Journeys other than virtual office and membership take the location from the
                    // selected country, or null when none is selected.
                    billingLocationIsoCode = SelectedCountry?.IsoCodeThreeLetter.ToString(CultureInfo.InvariantCulture);
                }

                await LoadTaxConfiguration(billingLocationIsoCode);
            }
        }

        /// <summary>
        /// RegisterAccountTask
        /// </summary>
        protected override async Task RegisterAccountTask(JoinAccountRequest successRequest, Dictionary<ResponseStatus, string> alternativeSuccessResponses)
        {
            ResponseData<AccountAccessRequest> registerResponse;

            // The request with work agreements is used only when the journey is membership-only
            // and validation is required. Every other case uses the plain request.
            if (_isMembershipOnlyJourney && ShouldValidateWorkAgreements())
            {
                registerResponse = await ProcessRequest(() => CreateJoinRequestWithWorkAgreements(successRequest), alternativeSuccessResponses, shouldToast: true);
            }
            else
            {
                registerResponse = await ProcessRequest(() => CreateJoinRequestWithoutWorkAgreements(successRequest), alternativeSuccessResponses, shouldToast: true);
            }

            // A failed request does nothing further here. Any toast for it comes from
            // ProcessRequest with shouldToast set.
            if (registerResponse.IsSuccessful)
            {
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();

                ToastService.Toast(null, Translator[MessageResourceKeyConstants.AccountCreatedSuccesfullyMessage], ToastType.Success);
            }
        }

        /// <summary>
        /// OnSubmitButtonClicked
        /// </summary>
        protected override async Task OnSubmitButtonClicked(INavigationParameters parameters, CancellationToken cancellationToken)
        {
            // Both conditions are required: a back navigation without the purchase request key
            // continues with the normal flow below.
            if (parameters.NavigationMode == NavigationMode.Back && parameters.ContainsKey(ParameterKey.CompanyPurchaseRequest.GetDescription()))
            {
                AssignFieldsForLinkPaymentAndContractSignatureJourney(parameters);

                await NavigationService.NavigateAsync<ReviewAndConfirmPurchasePageViewModel>(parameters);

                return;
            }

            // The previous page is removed only when the key is present and its value is true.
            if (parameters.TryGetValue(ParameterKey.ShouldRemovePageFromStack.GetDescription(), out bool shouldRemovePageFromStack) && shouldRemovePageFromStack)
            {
                NavigationService.RemovePreviousFromStack();
            }

            await ManagePaymentMethodStepAvailability(parameters, cancellationToken);

            if (IsVOJourney || IsMembershipJourney)
            {
                // Only these journeys check the fiscal status against the booking location. A
                // missing type marks the field with an error.
                FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, isSalesFormWasPrefilledFromUserData: true, markFieldWithErrorIfNoFiscalStatusTypeFound: true);
            }
        }

        async Task<bool> HasNoPaymentMethods()
        {
            var paymentMethodsResponse = await _billingAndPaymentsRepository.GetPaymentMethods(new GetPaymentMethodsRequest { ListType = PaymentMethodsListType.All }, CancellationToken.None);

            // Returns false only when the request succeeds with at least one method. A failed
            // request, null data or an empty list all count as having no payment methods.
            if (paymentMethodsResponse.IsSuccessful && paymentMethodsResponse.Data?.Any() == true)
            {
                return false;
            }

            return true;
        }
    }
}
