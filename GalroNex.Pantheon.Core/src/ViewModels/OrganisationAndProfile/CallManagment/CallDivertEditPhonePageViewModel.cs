/*
 * Saves edits to a call divert's phone numbers and then returns to the previous page. An active
 * divert is sent whole through UpdateCallDivertPhonesAsync. For an inactive one, any changed
 * numbers are first saved on a copy. Its status is then set to inactive only if the selected
 * divert type differs from the initial one. Shared success handling lives in OnUpdateCompleted,
 * while the initial values and the model builder come from the base class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Diagnostics.Services;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertEditPhonePageViewModel : CallDivertAbstractPhoneViewModel
    {
        #region -- Constructor --

        public CallDivertEditPhonePageViewModel(IBaseService baseService,
                                                ICallDivertRemoteService callDivertRemoteService,
                                                IUiConfigurationRemoteService uiConfigurationRemoteService) :
            base(baseService, callDivertRemoteService, uiConfigurationRemoteService, false) { }

        #endregion

        #region -- Overrides --

        protected override async Task ExecuteUpdateCommandAsync()
        {
            // When validation fails, nothing is sent and no loader is shown.
            if (ValidateFields())
            {
                var callDiverModel = GetCallDivertModel();
                ShowLoader();

                if (!callDiverModel.IsActive)
                {
                    // Every match of PhoneNumbersPattern is removed from each divert value before
                    // comparing, so only numbers that differ from the initial stripped values
                    // remain, with duplicates dropped by Except. For example, if the initial
                    // values hold one number and only a second number was edited, the list holds
                    // that single edited value.
                    var diverts = callDiverModel.Diverts.Select(_ => Regex.Replace(_.Value, RegexUtils.PhoneNumbersPattern, string.Empty)).Except(_initialPhoneValues).ToList();
                    if (_initialSelectedState != CallDivertPhoneType.Voicemail && diverts.Count > 0)
                    {
                        var clone = callDiverModel.Clone;
                        // The copy keeps the initial selected type when a divert of that type
                        // exists, otherwise the first divert's type. This way saving the numbers
                        // does not change which divert is selected.
                        clone.Selected = callDiverModel.Diverts.FirstOrDefault(_ => _.Type == _initialSelectedState)?.Type ?? callDiverModel.Diverts.FirstOrDefault()?.Type;
                        await ProcessRequest(() => _callDivertRemoteService.UpdateCallDivertPhonesAsync(clone));
                    }

                    // If the selected state is unchanged, returns without the status call.
                    if (!IsInitialPhoneSelectedStateChanged())
                    {
                        // This path hides the loader itself, because the early return skips the
                        // HideLoader at the end.
                        await NavigationService.NavigateBackAsync();
                        HideLoader();
                        return;
                    }

                    // Only the success flag of this response is read, inside OnUpdateCompleted.
                    var response = await ProcessRequest<IReadOnlyList<CallDivertPhones>>(() => _callDivertRemoteService.ChangeCallDivertStatusAsync(callDiverModel.CentreNumber, isActive: false));

                    await OnUpdateCompleted(callDiverModel, response);
                }
                else
                {
                    var response = await ProcessRequest(() => _callDivertRemoteService.UpdateCallDivertPhonesAsync(callDiverModel));

                    await OnUpdateCompleted(callDiverModel, response);
                }

                HideLoader();
            }
        }

        /// <summary>
        /// On failure nothing happens here, so the page stays open with the user's edits. On
        /// success it navigates back before showing the toast, then reports the centre number, name
        /// and selected type to analytics.
        /// </summary>
        private async Task OnUpdateCompleted(CallDivertPhones callDiverModel, ResponseData response)
        {
            if (response.IsSuccessful)
            {
                await NavigationService.NavigateBackAsync();
                ToastService.Success(null, Translator[nameof(PhraseNames.UpdateSuccess)]);
                AnalyticsService.CallDivertConfiguredSuccessTelemetry(callDiverModel.CentreNumber, callDiverModel.Name, callDiverModel.Selected.Value);
            }
        }
        
        #endregion
    }
}
