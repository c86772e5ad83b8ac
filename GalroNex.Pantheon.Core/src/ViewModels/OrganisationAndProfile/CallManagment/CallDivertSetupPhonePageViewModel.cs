/*
 * Saves the phone call divert setup, then navigates according to whether the model is active. An
 * active model is sent whole to the divert service, and the confirmation page opens with the
 * selected divert. An inactive model with diverts is sent as a copy pointing at its first divert,
 * after which the stack returns to the profile page. A failed request hides the loader and stops
 * before navigation or telemetry.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Services;

#nullable enable

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertSetupPhonePageViewModel : CallDivertAbstractPhoneViewModel
    {
        public CallDivertSetupPhonePageViewModel(
            IBaseService baseService,
            ICallDivertRemoteService callDivertRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService, callDivertRemoteService, uiConfigurationRemoteService, true)
        {
        }

        protected override async Task ExecuteUpdateCommandAsync()
        {
            // Invalid fields return before the loader is shown, so there is nothing to hide.
            if (!ValidateFields())
            {
                return;
            }

            var model = GetCallDivertModel();

            ShowLoader(false);

            if (model.IsActive)
            {
                var diverStatusResponse = await ProcessRequest(() => _callDivertRemoteService.UpdateCallDivertPhonesAsync(model));
                if (!diverStatusResponse.IsSuccessful)
                {
                    HideLoader(false);
                    return;
                }

                // Selected is assumed non-null here; if no divert's Type matches it, null is
                // passed as the navigation parameter.
                var divertPhone = model.Diverts.FirstOrDefault(x => x.Type == model.Selected!.Value);
                var navigationParam = new NavigationParameters
                {
                    { nameof(GalroNex.Pantheon.Models.Models.CallDivert.Divert), divertPhone },
                };
                await NavigationService.NavigateAsync<CallDivertConfirmationPageViewModel>(navigationParam);
            }
            else
            {
                // With no diverts nothing is sent and the page goes straight back to the profile.
                if (model.Diverts.Count > 0)
                {
                    var phoneObj = model.Clone; // avoid non-selected selected options to be sent
                    // For example, diverts of types A then B make the saved copy select A,
                    // whatever was chosen before.
                    phoneObj.Selected = model.Diverts.FirstOrDefault()?.Type;
                    var response = await ProcessRequest(() => _callDivertRemoteService.UpdateCallDivertPhonesAsync(phoneObj));
                    if (!response.IsSuccessful)
                    {
                        HideLoader(false);
                        return;
                    }
                }
                
                // Trimming the stack down to the profile page lets the following back navigation
                // land there.
                NavigationService.RemoveFromStackTill<MyProfilePageViewModel>();
                // The profile page reads no parameter on return.
                await NavigationService.NavigateBackAsync();
            }

            // Uses model.Selected, or the first divert's type that an inactive save sends; with
            // neither there is no type to report.
            var selectedType = model.Selected ?? model.Diverts.FirstOrDefault()?.Type;
            if (selectedType.HasValue)
            {
                AnalyticsService.CallDivertConfiguredSuccessTelemetry(
                    model.CentreNumber,
                    model.Name,
                    selectedType.Value);
            }

            // Reached only on success paths, after navigation and telemetry have run.
            HideLoader(false);
        }
    }
}
