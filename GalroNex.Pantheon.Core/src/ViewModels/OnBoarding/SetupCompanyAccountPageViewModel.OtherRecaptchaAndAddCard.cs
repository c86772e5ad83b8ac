/*
 * Private helpers for the company-account setup screen: checking a reCAPTCHA v3 token before
 * opening the form, loading contact phone numbers, prefilling fields from an existing account and
 * moving on to the add-card page. ValidateRecaptchaToken saves the server's account token into the
 * shared lastAccountToken field. NavigateToAddCardPage stores the account it receives in
 * accountDetails, and PopulateExistingAccountData reads that field. PopulateExistingAccountData
 * must resolve SelectedCountry before working countries, state visibility and billing fields use
 * it.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        #region Private Methods

        /// <summary>
        /// Returns true only when the server accepts the captcha token and action. An expired
        /// session token is refreshed before the check is sent.
        /// </summary>
        private async Task<bool> ValidateRecaptchaToken(string recaptchaToken, string recaptchaAction)
        {
            if (!TokenIsValid())
            {
                // With an invalid session token, the session is refreshed first; if the refresh
                // fails, the captcha is not checked and false is returned.
                if (!await tokenManagementService.RefreshToken(true))
                    return false;
            }

            ResponseData<TokenResponse> response = await ProcessRequest(() => user.ValidateRecaptchaV3Token(recaptchaToken, recaptchaAction), null, true, false);

            if (response.IsSuccessful)
            {
                // A successful check replaces the stored account token with the one in the
                // response.
                lastAccountToken = response.Data.Token;
                return true;
            }

            return false;
        }

        /// <summary>
        /// On a failed check this method hides the loader and returns false. On success it returns
        /// OpenForm's result and leaves the loader untouched.
        /// </summary>
        private async Task<bool> ValidateRecaptchaAndOpenForm(string recaptchaToken, string recaptchaAction, NavigationParameters navigationParameters)
        {
            if (await ValidateRecaptchaToken(recaptchaToken, recaptchaAction))
            {
                return await OpenForm(navigationParameters);
            }

            HideLoader(false);
            return false;
        }

        private async Task InitializeViewBindingsOnMainThread()
        {
            // Binding setup runs through InvokeOnMainThreadAsync, so it reaches the UI thread even
            // when called from a background continuation.
            await DeviceExtensions.InvokeOnMainThreadAsync(InitializeViewBindings);
        }

        private async Task InitializeContactPhoneNumbers()
        {
            Contact contact = null;

            // If the request fails or returns no data, contact stays null. The primary phone is
            // then set with a null number and country, leaving ProfileCountryIsoCode as the only
            // country passed in.
            ResponseData<Contact> response = await ProcessRequest<Contact>(GetContactData, null, false, false);

            if (response.IsSuccessful && response.Data != null)
            {
                contact = response.Data;
            }

            await PhoneNumberManager.SetPhonePrimary(contact?.PrimaryPhoneNumber, contact?.Address?.CountryIsoCode, ProfileCountryIsoCode, CountryManager.Countries, false, default);
            // The secondary phone is always cleared here. The primary is then validated against
            // whatever country SetPhonePrimary left selected.
            await PhoneNumberManager.SetPhoneSecondary(null, CountryManager.Countries, false, default);
            await PhoneNumberManager.ValidatePhoneNumber(null, PhoneNumberManager.PhonePrimaryCountry, PhoneNumberManager.PhonePrimary, default, null, false);
        }

        private async Task InsertAdminMenuPage()
        {
            // The admin menu page is inserted into the tab stack only for users with the checked
            // permission.
            if (UserContext.HasPermission(aba.cpo.g()))
            {
                await NavigationService.InsertPageBeforeOnTab<AdminMenuPageViewModel>(aba.cpo.H(), null, false);
            }
        }

        private async Task PopulateExistingAccountData()
        {
            // Only VO and membership journeys prefill from an existing account. Past this point
            // accountDetails, its phone numbers and its billing address are dereferenced without
            // null checks.
            if (!IsVOJourney && !IsMembershipJourney)
                return;

            PhoneNumberManager.PhonePrimary.Value = PhoneNumberExtensions.GetPhoneWithoutCode(accountDetails.PrimaryPhoneNumber.TelephoneNumber);
            PhoneNumberManager.PhonePrimaryCountry = GetPhoneCountryCode(accountDetails.PrimaryPhoneNumber.CountryIsoCode);
            PhoneNumberManager.PhoneSecondary.Value = PhoneNumberExtensions.GetPhoneWithoutCode(accountDetails.SecondaryPhoneNumber.TelephoneNumber);
            // A blank secondary country falls back to the primary's. For example, a primary of
            // "GB" with an empty secondary gives both numbers the GB lookup.
            PhoneNumberManager.PhoneSecondaryCountry = string.IsNullOrWhiteSpace(accountDetails.SecondaryPhoneNumber.CountryIsoCode)
                                                           ? GetPhoneCountryCode(accountDetails.PrimaryPhoneNumber.CountryIsoCode)
                                                           : GetPhoneCountryCode(accountDetails.SecondaryPhoneNumber.CountryIsoCode);

            TaxManager.PopulateTaxVatNumberData(TaxManager.TaxNumberSetting, accountDetails, true);

            // SelectedCountry has to be set before state visibility, working countries and the
            // billing country name below depend on it.
            SelectedCountry = GetCountryByIso(accountDetails.BillingAddress.CountryIsoCode);
            StateManager.PopulateCounty(accountDetails.BillingAddress.CountyStateProvinceId);
            InitializeStateVisibility();

            FiscalDataManager.SetSelectedFiscalStatusTypeLabel(aba.cpo.Yl(), GetFiscalStatusTypeValue());
            FiscalDataManager.SetInitialSelectedFiscalStatusExtendedData(FiscalDataManager.SelectedExtendedDataFieldOption);
            FiscalDataManager.SetInitialSelectedSuggestOption(FiscalDataManager.SelectedExtendedDataSuggestOption);
            FiscalDataManager.SetSelectedInvoicingOperatorLabel();
            FiscalDataManager.SetSelectedSuggestOptionLabel();

            await InitializeWorkingCountries();

            // The billing address country is overwritten with the resolved country's name before
            // the billing fields are filled from that address.
            accountDetails.BillingAddress.Country = SelectedCountry.Name;
            CompanyManager.PopulateCompanyNameField(accountDetails);
            BillingAddressManager.PopulateBillingAddressFields(accountDetails.BillingAddress);

            await InitializeFiscalExtendedData();

            // Membership journeys also prefill first and last name from the signed-in user's
            // personal name.
            if (IsMembershipJourney)
            {
                FirstName.Value = UserContext.PersonalName.FirstName;
                LastName.Value = UserContext.PersonalName.LastName;
            }
        }

        private async Task NavigateToAddCardPage(Account existingAccount)
        {
            // The passed account becomes accountDetails, so later reads of that field see this
            // account.
            accountDetails = existingAccount;

            NavigationParameters navigationParameters = new NavigationParameters
            {
                [aba.cpo.cT()] = isFromProfile
            };

            // Every parameter set carries isFromProfile. VO adds the account, a flag and the VO
            // journey details. Membership adds a flag, the membership details, a PersonalName
            // built from the form fields, activityContext and the entries from
            // AddMembershipNavigationParameters.
            if (IsVOJourney)
            {
                navigationParameters.Add(aba.cpo.eZ(), accountDetails);
                navigationParameters.Add(aba.cpo.sE(), true);
                navigationParameters.Add(aba.cpo.hB(), voJourneyDetails);
            }
            else if (IsMembershipJourney)
            {
                navigationParameters.Add(aba.cpo.se(), true);
                navigationParameters.Add(aba.cpo.ef(), membershipDetails);
                navigationParameters.Add(aba.cpo.Kj(), new PersonalName(FirstName.Value, LastName.Value, aba.cpo.aC()));
                navigationParameters.Add(aba.cpo.cE(), activityContext);
                AddMembershipNavigationParameters(navigationParameters);
            }

            // Any non-VO case, including one where neither journey flag is set, uses the
            // MembershipOnBoarding scenario.
            await paymentNavigationManager.NavigateToAddCardPage(navigationParameters,
                                                                 IsVOJourney ? PaymentNavigationScenario.VoOnBoarding : PaymentNavigationScenario.MembershipOnBoarding,
                                                                 false,
                                                                 BillingAddressPageStatus.None);
        }

        /// <summary>
        /// Each validation command runs only when its phone field has text, primary first. This
        /// keeps an empty optional number from being validated.
        /// </summary>
        private async Task ValidatePhoneNumbersIfAvailable()
        {
            if (!string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary.Value))
                await ValidatePrimaryPhoneNumberCommand.ExecuteAsync(PhoneNumberManager.PhonePrimary.Value);

            if (!string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
                await ValidateSecondaryPhoneNumberCommand.ExecuteAsync(PhoneNumberManager.PhoneSecondary.Value);
        }

        #endregion
    }
}
