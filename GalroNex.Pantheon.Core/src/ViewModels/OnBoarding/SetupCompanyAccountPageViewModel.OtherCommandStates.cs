/*
 * Holds the command predicates, refresh helpers, data-fetch delegates and selection handlers of
 * the company account setup view model. The Can methods each return a stored flag, and the refresh
 * helpers raise CanExecuteChanged on NextCommand (RefreshCommands also on SkipCommand) so the UI
 * re-queries them. Selection handlers store the chosen country, reference type or fiscal status
 * type, then revalidate through TaxManager and FiscalDataManager before refreshing NextCommand.
 * SelectCountryAsync branches on the journey flags and on whether company setup is completed, then
 * loads states for the chosen country.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Onboarding;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// For VO, membership or registration journeys, or once company setup is completed, the
        /// selected fiscal status type is cleared and no validation runs. Otherwise the current
        /// selection is validated against the booking location ISO code and the selected country.
        /// </summary>
        private void ResetFiscalStatusType()
        {
            if (IsVOJourney || IsMembershipJourney || IsRegistrationJourney || UserContext.IsCompanySetupCompleted)
            {
                FiscalDataManager.SelectedFiscalStatusType = null;
                return;
            }

            FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true, true);
        }

        /// <summary>
        /// Runs base teardown first, then detaches the handlers subscribed to the reference number
        /// and name fields so those fields stop calling back into this view model.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            ReferenceNumber.ValueChanged -= ExecuteFieldValueChanged;
            LastName.ValueChanged -= A;
            FirstName.ValueChanged -= A;
        }

        private void RefreshNextCommand()
        {
            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// These predicates only read precomputed flags, so whatever changes a flag must be
        /// followed by a RaiseCanExecuteChanged call before the UI sees the new state.
        /// </summary>
        private bool CanNext()
        {
            return CanExecuteNextCommand;
        }

        private bool CanSkip()
        {
            return CanExecuteSkipCommand;
        }

        private bool CanPickCountry()
        {
            return CanExecuteCountryPickerCommand;
        }

        private bool CanPickCountryOption()
        {
            return CanExecuteCountryPickerCommand;
        }
        
        private bool CanPickReferenceType()
        {
            return CanExecuteReferenceTypePickerCommand;
        }

        private void RefreshNextCommandState()
        {
            NextCommand.RaiseCanExecuteChanged();
        }

        private void RefreshNextCommandAvailability()
        {
            NextCommand.RaiseCanExecuteChanged();
        }

        private bool CanValidateTaxVatNumber()
        {
            return CanExecuteValidateTaxVatNumberCommand;
        }

        /// <summary>
        /// The explicit casts require both commands to be AsyncCommand. The null-conditional only
        /// covers a null command, and a command of any other type makes the cast throw.
        /// </summary>
        private void RefreshCommands()
        {
            ((AsyncCommand)NextCommand)?.RaiseCanExecuteChanged();
            ((AsyncCommand)SkipCommand)?.RaiseCanExecuteChanged();
        }

        private Task<ResponseData<Contact>> GetMyContact()
        {
            return mlf.GetMyContact();
        }

        /// <summary>
        /// Matches on the three-letter ISO code of the account billing address, so mls and its
        /// BillingAddress must be non-null when this runs.
        /// </summary>
        private bool IsBillingCountry(Country x)
        {
            return x.IsoCodeThreeLetter == mls.BillingAddress.CountryIsoCode;
        }

        private bool IsAccountBillingCountry(Country x)
        {
            return x.IsoCodeThreeLetter == mls.BillingAddress.CountryIsoCode;
        }

        private void RefreshDisplayedProperty()
        {
            OnPropertyChanged(aba.cpo.@or());
        }

        private void SelectProfileCountry()
        {
            // With no profile ISO code, the first known country is chosen. With a code that
            // matches no country, FirstOrDefault yields the default value for SelectedCountry.
            SelectedCountry = ((ProfileCountryIsoCode == null) ? CountryManager.Countries.FirstOrDefault() : CountryManager.Countries.FirstOrDefault((Country x) => x.IsoCodeThreeLetter == ProfileCountryIsoCode));
        }

        /// <summary>
        /// J is awaited before raising CanExecuteChanged so the Next state reflects its outcome.
        /// Because the method is async void, callers cannot await it.
        /// </summary>
        private async void RevalidateAndRefreshNextCommand()
        {
            await J();
            NextCommand.RaiseCanExecuteChanged();
        }

        private Task<ResponseData<IEnumerable<PaymentMethodType>>> GetRegistrationPaymentMethods()
        {
            return mld.GetAvailablePaymentMethods(mln, PaymentMethodsLocationTypeDto.Online);
        }

        private Task<ResponseData<IEnumerable<PaymentMethodType>>> GetCompanyPaymentMethods()
        {
            return mle.GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType.Unknown);
        }

        private Task<ResponseData<IEnumerable>> GetReferenceTypes()
        {
            // Wraps the in-memory mll collection in an already completed task with status 200,
            // matching the shape of the other fetch delegates.
            return Task.FromResult(new ResponseData<IEnumerable>((IEnumerable)mll, 200));
        }

        private void SelectReferenceType(ReferenceTypePickerModel x)
        {
            SelectedReferenceType = x;
        }

        private void OnFieldValueChanged(object x, EventArgs y)
        {
            G();
        }

        private async void OnVatRegistrationChanged(bool x)
        {
            TaxManager.ValidateTaxNumberWithExistingRules(TaxManager.TaxNumberSetting);
            await J();
            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The order of steps matters. A is called with the selection and J is awaited before the
        /// fiscal status type is revalidated, labelled and used to update the fiscal data fields
        /// from the current tax number and VAT flag. NextCommand is refreshed last, against the
        /// final state.
        /// </summary>
        private async void OnFiscalStatusTypeSelected(FiscalStatusType x)
        {
            A(x);
            await J();
            FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true, true);
            FiscalDataManager.SetSelectedFiscalStatusTypeLabel(aba.cpo.Yl(), L());
            FiscalDataManager.UpdateFiscalDataFields(x, TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, a, null);
            FiscalDataManager.UpdateFiscalStatusSuggestOptionValue();
            NextCommand.RaiseCanExecuteChanged();
        }

        private Task<ResponseData<Centre>> GetCentre()
        {
            return mlg.GetCentreByCentreNumber(mlo);
        }

        private void OnFieldValueUpdated(object x, EventArgs y)
        {
            G();
        }

        private void OnFieldValueEdited(object x, EventArgs y)
        {
            G();
        }

        /// <summary>
        /// Compares the nullable ids by value and presence. For example, 5 vs 5 gives true and null
        /// vs null gives true. Null vs 0 gives false: GetValueOrDefault makes both 0, but HasValue
        /// differs.
        /// </summary>
        private bool IsAccountFiscalStatusType(FiscalStatusType x)
        {
            int? fiscalStatusTypeId = mls?.FiscalStatus?.FiscalStatusTypeId;
            int? num = x.Id;
            if (fiscalStatusTypeId.GetValueOrDefault() == num.GetValueOrDefault())
            {
                return fiscalStatusTypeId.HasValue == num.HasValue;
            }

            return false;
        }

        private async Task SelectCountryAsync(Country x)
        {
            SelectedCountry = x;

            // Completed-setup path outside registration. For membership or VO journeys mmj is
            // false while j runs, then it is set to true for every case in this branch. The tax
            // number is then revalidated without existing rules for the new country.
            if (!IsRegistrationJourney && UserContext.IsCompanySetupCompleted)
            {
                if (IsMembershipJourney || IsVOJourney)
                {
                    mmj = false;
                }

                await j();

                mmj = true;

                await TaxManager.ValidateTaxNumberWithoutExistingRules(SelectedCountry, L());

                if (IsVOJourney || IsMembershipJourney)
                {
                    // Only VO and membership journeys revalidate the fiscal status type here, and
                    // this call passes false as the last flag, unlike the other calls in this
                    // class.
                    FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true, false);
                }
            }
            else
            {
                // Otherwise the not-VAT-registered flag is reset for the current tax number
                // setting before K runs.
                TaxManager.ResetIsNotVatRegistered(TaxManager.TaxNumberSetting);
                K();
            }

            // States are reloaded for the new country on both branches, then l is awaited.
            await StateManager.LoadStates(SelectedCountry);
            await l();
        }
    }
}
