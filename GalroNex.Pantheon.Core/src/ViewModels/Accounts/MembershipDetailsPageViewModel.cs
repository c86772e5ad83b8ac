/*
 * Loads one membership by the id passed in navigation and shows it on a details page, with text
 * formatted by MembershipDataHelper and flags that decide which sections and buttons appear.
 * OnNavigatedToAsync stores the id and calls InitializeDetailsAsync, which fetches the record
 * through the remote service and sets every bound property on the main thread. The benefits
 * command fetches a discount and opens a benefits popup. The cancel command creates a termination
 * enquiry, asks the user to confirm, confirms the termination, then marks it in progress and shows
 * a toast. Both commands read MembershipDetails and id, so they run against the record that the
 * load stored.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Membership;
using Xamarin.CommunityToolkit.ObjectModel;
using RenewalOption = GalroNex.Pantheon.Models.Models.Membership.MembershipRenewalType;

#endregion

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    public sealed class MembershipDetailsPageViewModel : BaseViewModel
    {
        #region Fields

        private readonly IMembershipRemoteService membershipsRemoteService;
        private readonly MembershipDataHelper membershipDataHelper;
        private readonly ISettings settings;
        /// <summary>
        /// Keeps the navigation id as a string; each remote call parses it with int.Parse, so a
        /// non-numeric value throws a FormatException at that call.
        /// </summary>
        private string id;
        /// <summary>
        /// Stays null until a load succeeds, which is why every derived flag below checks it for
        /// null first.
        /// </summary>
        private MembershipDetails membershipDetails;
        private string membershipPlan;
        private string regionName;
        private bool showUsageThisMonth;
        private string endOrRenewDate;
        private string contractAgreementTerm;
        /// <summary>
        /// Set only when the loaded membership is terminated; otherwise it keeps its earlier value,
        /// which is null on a fresh instance.
        /// </summary>
        private string membershipTerminated;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand benefitsCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand cancelMembershipCommand;

        #endregion

        #region Constructor

        public MembershipDetailsPageViewModel(
            IBaseService baseService,
            IMembershipRemoteService membershipsRemoteService,
            ISettings settings,
            IFlowDirectionHelper flowDirectionHelper) : base(baseService, null)
        {
            this.membershipsRemoteService = membershipsRemoteService;
            // The helper is built here from the base service's translator and the flow-direction
            // helper, not injected.
            membershipDataHelper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);
            this.settings = settings;
            Title = Translator.Translate(LocalizationResourcesConstantsCommon.Membership, null, LetterCase.TitleCase);
            // Both commands wrap the private methods below; CustomAsyncCommand is what the page
            // binds to.
            benefitsCommand = new CustomAsyncCommand(BenefitsCommandExecuteAsync);
            cancelMembershipCommand = new CustomAsyncCommand(CancelMembershipCommandExecuteAsync);
        }

        #endregion

        #region Properties

        public IAsyncCommand BenefitsCommand => benefitsCommand;

        public IAsyncCommand CancelMembershipCommand => cancelMembershipCommand;

        public MembershipDetails MembershipDetails
        {
            get => membershipDetails;
            set => SetProperty(ref membershipDetails, value);
        }

        public string MembershipPlan
        {
            get => membershipPlan;
            set => SetProperty(ref membershipPlan, value);
        }

        public string RegionName
        {
            get => regionName;
            set => SetProperty(ref regionName, value);
        }

        public bool ShowUsageThisMonth
        {
            get => showUsageThisMonth;
            set => SetProperty(ref showUsageThisMonth, value);
        }

        public string EndOrRenewDate
        {
            get => endOrRenewDate;
            set => SetProperty(ref endOrRenewDate, value);
        }

        public string ContractAgreementTerm
        {
            get => contractAgreementTerm;
            set => SetProperty(ref contractAgreementTerm, value);
        }
        
        public string MembershipTerminated
        {
            get => membershipTerminated;
            set => SetProperty(ref membershipTerminated, value);
        }

        /// <summary>
        /// True only when ClassificationId is a defined MembershipClassification value, so an id
        /// the enum does not know hides the benefits section.
        /// </summary>
        public bool ShowBenefits => MembershipDetails != null && Enum.IsDefined(typeof(MembershipClassification), MembershipDetails.ClassificationId);

        /// <summary>
        /// The agreement term is shown for every renewal option except NOT_APPLICABLE.
        /// </summary>
        public bool ShowAgreementTerm => MembershipDetails != null && MembershipDetails.RenewalOption != RenewalOption.NOT_APPLICABLE;

        /// <summary>
        /// A null IsTerminationInProgress counts as false through GetValueOrDefault. These computed
        /// flags raise no change notice on their own, so setData and the cancel flow call
        /// OnPropertyChanged for them.
        /// </summary>
        public bool IsCancleMembershipButtonVisible =>
            MembershipDetails != null &&
            MembershipDetails.CanBeTerminated &&
            !MembershipDetails.IsTerminationInProgress.GetValueOrDefault();

        /// <summary>
        /// Compares the end-sale type to Termination (6000), so the check
        /// depends on that numeric code staying the same on the server side.
        /// </summary>
        public bool IsMembershipTerminated => MembershipDetails != null && MembershipDetails.EndSaleType == SaleType.Termination;
        #endregion

        #region Overrides

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // The base handler runs first. Without an Id parameter nothing is loaded and the
            // properties keep their current values.
            if (navigationParameters.TryGetValue(ParameterNames.Id, out string idValue))
            {
                id = idValue;
                await InitializeDetailsAsync(cancellationToken);
            }
        }

        #endregion

        #region Methods

        #region Private Methods

        private async Task InitializeDetailsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // The loader is shown before the request, and the finally block hides it whether
                // the request fails, returns no data or throws.
                ShowLoader();
                // A local function is passed instead of a started task, so ProcessRequest makes
                // the call itself; int.Parse runs only when that call is made.
                Task<ResponseData<MembershipDetails>> accountDetailsTask() => membershipsRemoteService.GetMembershipById(int.Parse(id), cancellationToken);
                ResponseData<MembershipDetails> accountDetailsResponse = await ProcessRequest(accountDetailsTask);
                // A failed response or one with no data leaves all bound properties as they were.
                if (accountDetailsResponse.IsSuccessful && accountDetailsResponse.Data != null)
                {
                    // The property updates are gathered into one function so they can be run on
                    // the main thread together, because the page is bound to them.
                    void setData()
                    {
                        MembershipDetails memberDetails = accountDetailsResponse.Data;
                        // ConfigureDetails runs on the object before it is assigned and before the
                        // Get helpers below read it.
                        membershipDataHelper.ConfigureDetails(memberDetails);
                        MembershipDetails = memberDetails;
                        MembershipPlan = membershipDataHelper.GetPlan(memberDetails);
                        RegionName = membershipDataHelper.GetRegionName(memberDetails);
                        ContractAgreementTerm = membershipDataHelper.GetContractAgreementTerm(memberDetails); ;
                        EndOrRenewDate = membershipDataHelper.GetEndOrRenewDate(memberDetails); ;
                        ShowUsageThisMonth = membershipDataHelper.GetShowUsageThisMonth(memberDetails);
                        // These notices follow the assignment to MembershipDetails, so bindings
                        // re-read the computed flags against the new record.
                        OnPropertyChanged(nameof(IsCancleMembershipButtonVisible));
                        OnPropertyChanged(nameof(ShowBenefits));
                        OnPropertyChanged(nameof(ShowAgreementTerm));
                        OnPropertyChanged(nameof(IsMembershipTerminated));

                        // The end date fills the placeholder in the translated text; a null
                        // ExpiryDate puts a null value into the dictionary.
                        if (IsMembershipTerminated)
                        {
                            MembershipTerminated = Translator.Translate(LocalizationResourcesConstantsUsers.MembershipTerminated);
                            MembershipTerminated = MembershipTerminated.Interpolate(new Dictionary<string, string>
                            {
                                [LocalizationResourcesConstantsUsers.MembershipEndDate] = MembershipDetails.ExpiryDate?.ToShortDateFormat(Translator.CurrentCultureInfo)
                            });
                        }
                    }
                    await DeviceExtensions.InvokeOnMainThreadAsync(setData);
                }
            }
            finally
            {
                HideLoader(false);
            }
        }

        private async Task BenefitsCommandExecuteAsync()
        {
            // The discount is fetched each time the command runs, keyed by the membership's
            // classification id.
            Task<ResponseData<string>> discountPercentageTask() => membershipsRemoteService.GetMyMembershipDiscountAsync(MembershipDetails.ClassificationId);
            ResponseData<string> discountPercentageResponse = await ProcessRequest(discountPercentageTask, null, false);
            // A null response gives a null discount, and the benefits list is still built and
            // shown.
            string discountPercentage = discountPercentageResponse?.Data;
            var navigationParameters = new NavigationParameters
            {
                [ParameterNames.TitleKey] = Translator[LocalizationResourcesConstantsCommon.Benefits],
                [ParameterNames.OkButtonKey] = Translator[LocalizationResourcesConstantsProfile.Benefits],
                [ParameterNames.ListDataKey] = membershipDataHelper.GetBenefitsList(MembershipDetails.ClassificationId, discountPercentage, settings.CurrentCultureInfo)
            };
            // The popup gets its title, button text and benefit list through navigation
            // parameters.
            await PopupService.ShowPopup<BenefitsPopupPageViewModel>(navigationParameters);
        }

        private async Task CancelMembershipCommandExecuteAsync()
        {
            // The enquiry is built from the booking id and contract term of the loaded membership.
            var terminationRequest = new TerminationRequest
            {
                BookingId = MembershipDetails.BookingId,
                MembershipContractTerm = MembershipDetails.MembershipContractTerm
            };
            Task<ResponseData<TerminationEnquiry>> terminationRequestTask() => membershipsRemoteService.CreateTerminationEnquiry(terminationRequest);
            ResponseData<TerminationEnquiry> terminationRequestResponse = await ProcessRequest(terminationRequestTask, null);

            // When the enquiry fails, the command stops here and shows no confirmation.
            if (terminationRequestResponse.IsSuccessful)
            {
                string message = Translator.Translate(LocalizationResourcesConstantsUsers.CancelMembershipConfirmation);
                // The termination date shown to the user comes from the enquiry response, not from
                // the stored membership.
                message = message.Interpolate(new Dictionary<string, string>
                {
                    [ParameterNames.MembershipName] = MembershipDetails.MembershipTypeName,
                    [ParameterNames.MembershipDate] = terminationRequestResponse.Data.TerminationDate.ToShortDateFormat(Translator.CurrentCultureInfo)
                });
                var confirmationPageNavigationParameter = new NavigationParameters
                {
                    [ParameterNames.Title] = Translator.Translate(LocalizationResourcesConstantsCommon.CancelMembership),
                    [ParameterNames.Message1] = Translator.Translate(LocalizationResourcesConstantsUsers.CancelMembershipTitle),
                    [ParameterNames.Message2] = message,
                    [ParameterNames.YesKey] = Translator.Translate(LocalizationResourcesConstantsProfile.Yes),
                    [ParameterNames.NoKey] = Translator.Translate(LocalizationResourcesConstantsProfile.No)
                };
                // Waits for the user's choice; a false answer ends the command without confirming
                // the enquiry.
                bool popupResponse = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationPageNavigationParameter);
                if (popupResponse)
                {
                    // The confirmation sends the enquiry's id and passes back its
                    // business-continuity flag unchanged.
                    TerminationConfirmRequest request = new TerminationConfirmRequest
                    {
                        Id = terminationRequestResponse.Data.Id,
                        IsBusinessContinuityAccepted = terminationRequestResponse.Data.isBusinessContinuityAccepted
                    };
                    // The membership id is parsed again here for the confirm call.
                    Task<ResponseData<TerminationEnquiry>> terminationConfirmRequestTask() => membershipsRemoteService.ConfirmTerminationFromEnquiry(int.Parse(id), request);
                    ResponseData<TerminationEnquiry> terminationConfirmRequestResponse = await ProcessRequest(terminationConfirmRequestTask, null);

                    if (terminationConfirmRequestResponse.IsSuccessful)
                    {
                        // The local record is updated instead of being reloaded. The notice then
                        // hides the cancel button, because IsTerminationInProgress is now true.
                        MembershipDetails.IsTerminationInProgress = true;
                        OnPropertyChanged(nameof(IsCancleMembershipButtonVisible));
                        string confirmationMessage = Translator.Translate(LocalizationResourcesConstantsUsers.MembershipMessage);
                        confirmationMessage = confirmationMessage.Interpolate(new Dictionary<string, string>
                        {
                            [ParameterNames.MembershipName] = MembershipDetails.MembershipTypeName,
                            [ParameterNames.MembershipDate] = terminationRequestResponse.Data.TerminationDate.ToShortDateFormat(Translator.CurrentCultureInfo)
                        });
                        // The resource constant is used directly as the composite format string:
                        // argument 0 is the interpolated message and argument 1 is the translated
                        // find-more text.
                        confirmationMessage = string.Format(LocalizationResourcesConstantsUsers.CancelSuccessMessage, confirmationMessage, Translator.Translate(LocalizationResourcesConstantsUsers.FindMore));
                        ToastService.Success(null, confirmationMessage);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
