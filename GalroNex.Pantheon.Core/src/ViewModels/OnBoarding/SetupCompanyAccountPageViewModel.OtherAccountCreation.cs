/*
 * Drives the onboarding page's Continue action and its picker and help commands. Continue either
 * builds an Account from the form managers and passes it to CreateCompanyAccountRequest, or sends
 * a join request for an existing account by reference number. Both creation paths below call
 * CreateAccount through ProcessRequest and read the returned account and contact ids. After a
 * first company, the user goes to the add-card page or to complete-profile; after an additional
 * company, the app switches account, refreshes accounts and navigates back. The remaining commands
 * open pickers for country, reference type, fiscal status type and extended data suggestions, or
 * open the FAQ page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Analytics;
using GalroNex.Pantheon.Core.Abstractions.Manager;
using GalroNex.Pantheon.Core.Abstractions.Services;
using GalroNex.Pantheon.Core.Abstractions.Services.FiscalData;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Translations;
using GalroNex.Pantheon.Core.Utils;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Onboarding;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.Effects.Focus;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        #region Private methods

        /// <summary>
        /// Creates a company for a user who is adding another one, reading the new ids from the
        /// response only after a successful call.
        /// </summary>
        private async Task CreateAdditionalCompanyAccountRequest(Account account)
        {
            ResponseData<CreateAccountResponse> response =
                await ProcessRequest<CreateAccountResponse>(() => CreateAccount(account));

            if (!response.IsSuccessful)
            {
                // On failure, no telemetry, account switch or navigation happens, so response.Data
                // is never read here.
                return;
            }

            AnalyticsService.CompanyAddedSuccessTelemetry(response.Data.AccountId, account.Name,
                account.BillingAddress.CountryIsoCode);

            // The switch is awaited before the refresh and back navigation start, so both run
            // after the new contact is active.
            await _accountManager.SwitchAccount(response.Data.ContactId);

            NavigationParameters navParams = new NavigationParameters
            {
                { NavigationParameterNames.AccountId, response.Data.AccountId },
                { NavigationParameterNames.ContactId, response.Data.ContactId },
                { NavigationParameterNames.IsBookingJourney, IsBookingJourney },
                { NavigationParameterNames.MemberWorldCorpEmailAddress, MemberWorldCorpEmailAddress },
                { NavigationParameterNames.IsCompanyAdded, true }
            };

            // The refresh and back navigation run concurrently; this method finishes only when
            // both have completed, and a failure in either faults the awaited task.
            await Task.WhenAll(RefreshUserAccounts(), NavigationService.NavigateBackAsync(navParams));
        }

        /// <summary>
        /// Creates the user's first company, then chooses between the add-card page and
        /// complete-profile based on IsPaymentCardRequired.
        /// </summary>
        private async Task CreateFirstCompanyAccountRequest(Account account)
        {
            ResponseData<CreateAccountResponse> response =
                await ProcessRequest<CreateAccountResponse>(() => CreateAccount(account));

            if (!response.IsSuccessful)
            {
                // The loader is hidden here because none of the navigation below runs on failure.
                HideLoader();
                return;
            }

            Address billingAddress = GetBillingAddress();

            // Both branches receive these same parameters, which carry the new ids plus the
            // onboarding state collected so far.
            NavigationParameters navParams = new NavigationParameters
            {
                { NavigationParameterNames.Countries, CountryManager.Countries },
                { NavigationParameterNames.ContactDetails, _contactDetails },
                { NavigationParameterNames.BillingAddress, billingAddress },
                { NavigationParameterNames.AccountId, response.Data.AccountId },
                { NavigationParameterNames.ContactId, response.Data.ContactId },
                { NavigationParameterNames.SelectedCountry, SelectedCountry },
                { NavigationParameterNames.IsBookingJourney, IsBookingJourney },
                { NavigationParameterNames.OnboardingData, _onboardingData }
            };

            // The parameter set is passed to the check as well as to the later navigation.
            bool isPaymentCardRequired =
                await IsPaymentCardRequired(response.Data.AccountId, response.Data.ContactId, navParams);

            if (isPaymentCardRequired)
            {
                // The selected product is added only when one exists, so the next page may receive
                // no SelectedProduct entry.
                if (HasSelectedProduct())
                {
                    navParams.Add(NavigationParameterNames.SelectedProduct, _selectedProduct);
                }

                // Goes to the add-card page under the Onboarding payment scenario.
                await _paymentNavigationService.NavigateToAddCardPage(navParams,
                    PaymentNavigationScenario.Onboarding, true, BillingAddressPageStatus.None);
            }
            else
            {
                if (HasSelectedProduct())
                {
                    navParams.Add(NavigationParameterNames.SelectedProduct, _selectedProduct);
                }

                // Replaces the main page with a new navigation page that starts at
                // complete-profile, rather than pushing onto the current stack.
                await NavigationService
                    .ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(
                        navParams);
            }
        }

        private async Task ExecuteContinueCommand()
        {
            // CreateNewAccount picks the path: build and submit a new account, or join an existing
            // one by reference.
            if (CreateNewAccount)
            {
                Account account = new Account
                {
                    Name = CompanyManager.CompanyName.Value,
                    TaxVat = new TaxVat
                    {
                        Number = TaxManager.TaxVatNumber.Value
                    },
                    BillingAddress = new Address
                    {
                        AddressLine1 = BillingAddressManager.BillingAddressLine1.Value,
                        AddressLine2 = BillingAddressManager.BillingAddressLine2,
                        AddressLine3 = BillingAddressManager.BillingAddressLine3,
                        City = BillingAddressManager.City.Value,
                        CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                        CountyStateProvince = StateManager.County?.StateName,
                        CountyStateProvinceId = StateManager.County?.Id.ToString(CultureInfo.InvariantCulture),
                        Postcode = BillingAddressManager.Postcode.Value
                    }
                };

                // Join or sole-trader data, e-invoicing data (only when enabled), the phone and
                // marketing data are applied in that order before the request is sent.
                JoinExistingCompanyOrSoleTraderAccount(account);

                if (FiscalDataManager.IsEInvoicing)
                {
                    SetEInvoicingAccount(account);
                }

                if (PhoneNumberManager.PhonePrimary != null)
                {
                    // Set only when a primary phone exists; the type is always Mobile, and the
                    // number is the country dial code, AppConstants.Space and the entered value
                    // joined together.
                    account.PrimaryPhoneNumber = new PhoneNumber
                    {
                        Type = PhoneNumberType.Mobile,
                        TelephoneNumber = PhoneNumberManager.PhonePrimaryCountry.DialCode + AppConstants.Space +
                            PhoneNumberManager.PhonePrimary.Value,
                        CountryIsoCode = PhoneNumberManager.PhonePrimaryCountry.IsoCodeThreeLetter
                    };
                }

                SetMarketingData(account);

                await CreateCompanyAccountRequest(account);
                // The return keeps the join path below from also running after an account is
                // created.
                return;
            }

            // These three statuses are mapped to translated messages and handed to
            // JoinExistingAccount together with the request.
            Dictionary<ResponseStatus, string> responseMessageOverride = new Dictionary<ResponseStatus, string>
            {
                {
                    ResponseStatus.membershipNumberInvalidResponse,
                    Translator[TranslationKeys.InvalidReferenceDetailsError]
                },
                {
                    ResponseStatus.joinAccountInvalidSwitch,
                    Translator[TranslationKeys.InvalidReferenceSwitch]
                },
                {
                    ResponseStatus.invalidSubscriptionStatusCode,
                    Translator[TranslationKeys.BillingDetailsCannotBeLinkedToMembership]
                }
            };

            // The loader is shown for the whole join call and hidden once it returns.
            ShowLoader();

            // The reference number and type come from the form; the deep-link scheme is sent as
            // the redirect URI.
            JoinAccountRequest joinAccountRequest = new JoinAccountRequest
            {
                ReferenceNumber = ReferenceNumber.Value,
                ReferenceType = SelectedReferenceType.ReferenceType,
                RedirectUri = AppConstants.MembershipConfirmationDeepLinkScheme
            };

            await JoinExistingAccount(joinAccountRequest, responseMessageOverride);

            HideLoader();
        }

        private async Task ExecuteSelectCountryCommand()
        {
            // OnSelectCountryCommand is wrapped as the callback that the picker service invokes
            // with the chosen country.
            CustomAsyncCommand<Country> selectCountryCommand = new CustomAsyncCommand<Country>(OnSelectCountryCommand);
            await CompanyPickerService.SelectCountry(CountryManager, SelectedCountry, selectCountryCommand);
        }

        private async Task ExecuteSelectReferenceTypeCommand()
        {
            // The current reference type is preselected, and the title selector casts each item,
            // so the factory must supply ReferenceTypePickerModel items. On confirmation,
            // ReferenceTypeCommand receives the choice.
            PickerParameters pickerParams = new PickerParameters
            {
                ItemsSourceFactory = ReferenceTypePickerItemFactory,
                TitleSelector = o => ((ReferenceTypePickerModel)o).Name,
                SelectedItems = new List<ReferenceTypePickerModel>
                {
                    _selectedReferenceType
                },
                DataSelectionConfirmed = new Command<ReferenceTypePickerModel>(ReferenceTypeCommand)
            };

            NavigationParameters navParams = new NavigationParameters
            {
                {
                    SingleSelectionPickerViewModel.PickerParametersKey, pickerParams
                },
                {
                    SingleSelectionPickerViewModel.TitleKey, Translator[TranslationKeys.ReferenceTypePickerTitle]
                }
            };

            // The picker reads its parameters and title through the keys defined on
            // SingleSelectionPickerViewModel.
            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navParams);
        }

        private async Task ExecuteFrequentlyAskedQuestionsCommand()
        {
            // The FAQ page is opened for the Membership product type, along with the corporate
            // email address.
            NavigationParameters navParams = new NavigationParameters
            {
                { NavigationParameterNames.ProductType, ProductType.Membership },
                { NavigationParameterNames.MemberWorldCorpEmailAddress, MemberWorldCorpEmailAddress }
            };

            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(navParams);
        }

        private async Task ExecuteSelectExtendedDataSuggestOptionCommand(
            IList<ExtendedDataFieldOption> extendedDataFieldSuggestOption)
        {
            // ShowKeyboard is passed through so the picker service can return focus to the
            // keyboard after a suggestion is chosen.
            await FiscalDataPickerService.ExecuteSelectExtendedDataSuggestOption(
                FiscalDataManager, extendedDataFieldSuggestOption, ShowKeyboard);
        }

        private async Task ExecuteSelectFiscalStatusTypeCommand()
        {
            await FiscalDataPickerService.ExecuteSelectFiscalStatusType(FiscalDataManager, GetFiscalStatusTypeTitlesSource(),
                new Command<FiscalStatusType>(OnFiscalStatusTypeSelected));

            // The warning is updated once the picker call has returned, whether or not a type was
            // chosen.
            FiscalDataManager.UpdateFiscalStatusTypeWarning(true);
        }
        #endregion
    }
}
