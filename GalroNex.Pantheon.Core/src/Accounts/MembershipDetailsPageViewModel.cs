/*
 * Loads one membership, identified by an id passed in on navigation, from the remote membership
 * service and turns it into display strings for binding. The loaded MembershipDetails is shared
 * state: the computed visibility flags derive from it, and both commands read it. The benefits
 * command fetches a discount and opens a benefits popup. The cancel command runs a fixed sequence:
 * a termination enquiry, a confirmation popup, then a confirm call that reuses the enquiry result.
 * After that it marks the termination as in progress locally and shows a success toast.
 * _membershipId is set on navigation and is parsed to an int for both the load and the confirm
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Requests.Accounts.Membership;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Membership;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Accounts
{
    public class MembershipDetailsPageViewModel : BaseViewModel
    {
        #region Fields
        private readonly IMembershipRemoteService _membershipsRemoteService;
        private readonly MembershipDataHelper _membershipDataHelper;
        private readonly ISettings _settings;
        /// <summary>
        /// Kept as the raw navigation string and parsed with int.Parse at each remote call that
        /// needs it.
        /// </summary>
        private string _membershipId;
        private MembershipDetails _membershipDetails;
        private string _membershipPlan;
        private string _regionName;
        private bool _showUsageThisMonth;
        private string _endOrRenewDate;
        private string _contractAgreementTerm;
        private string _membershipTerminated;
        #endregion

        #region Constructors
        public MembershipDetailsPageViewModel(IBaseService baseService,
                                              IMembershipRemoteService membershipsRemoteService,
                                              ISettings settings,
                                              IFlowDirectionHelper flowDirectionHelper) :
                                              base(baseService, null)
        {
            _membershipsRemoteService = membershipsRemoteService;
            // Built here from the injected translator and flow direction helper rather than
            // injected itself; every formatted string on this page comes from it.
            _membershipDataHelper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);
            _settings = settings;
            // Upper-cased with the invariant culture, so the title's casing does not follow the
            // device culture.
            Title = Translator[StringResources.PlanDetails].ToUpperInvariant();

            // Both commands read MembershipDetails, so they depend on the load in
            // ValidationAgreement having completed.
            BenefitsCommand = new CustomAsyncCommand(async () => await ShowBenefitsCommand());
            CancelMembershipCommand = new CustomAsyncCommand(async () => await CancelMembershipButtonCommand());
        }
        #endregion

        #region Properties
        public IAsyncCommand BenefitsCommand { get; }
        public IAsyncCommand CancelMembershipCommand { get; }
        
        public MembershipDetails MembershipDetails
        {
            get => _membershipDetails;
            set => SetProperty(ref _membershipDetails, value);
        }

        public string MembershipPlan
        {
            get => _membershipPlan;
            set => SetProperty(ref _membershipPlan, value);
        }

        public string RegionName
        {
            get => _regionName;
            set => SetProperty(ref _regionName, value);
        }

        public bool ShowUsageThisMonth
        {
            get => _showUsageThisMonth;
            set => SetProperty(ref _showUsageThisMonth, value);
        }

        public string EndOrRenewDate
        {
            get => _endOrRenewDate;
            set => SetProperty(ref _endOrRenewDate, value);
        }

        public string ContractAgreementTerm
        {
            get => _contractAgreementTerm;
            set => SetProperty(ref _contractAgreementTerm, value);
        }

        public string MembershipTerminated
        {
            get => _membershipTerminated;
            set => SetProperty(ref _membershipTerminated, value);
        }

        /// <summary>
        /// True only when ClassificationId matches a defined MembershipClassification member, so an
        /// id with no enum member hides benefits. Being computed, it raises no change event itself;
        /// updateTask raises it.
        /// </summary>
        public bool ShowBenefits => MembershipDetails != null
                                    && Enum.IsDefined(typeof(MembershipClassification),
                                                      MembershipDetails.ClassificationId);

        public bool ShowAgreementTerm => MembershipDetails != null
                                         && MembershipDetails.RenewalOption != RenewalOptions.NotSpecified;
        
        /// <summary>
        /// A null IsTerminationInProgress counts as false through GetValueOrDefault. After a
        /// confirmed cancellation the flag is set to true, which hides the button.
        /// </summary>
        public bool IsCancleMembershipButtonVisible => MembershipDetails != null
                                                       && MembershipDetails.CanBeTerminated
                                                       && !MembershipDetails.IsTerminationInProgress.GetValueOrDefault();
        
        /// <summary>
        /// This also decides whether updateTask fills MembershipTerminated.
        /// </summary>
        public bool IsMembershipTerminated => MembershipDetails != null && MembershipDetails.EndSaleType == EndSaleType.SalesEnded;
        #endregion
        
        #region Methods
        /// <summary>
        /// The base handler runs first. Data loads only when the IdValue parameter is present;
        /// otherwise every property keeps its previous value.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            
            if (navigationParameters.TryGetValue(StringResources.IdValue, out string id))
            {
                _membershipId = id;
                
                await ValidationAgreement(cancellationToken);
            }
        }
        
        private async Task ValidationAgreement(CancellationToken cancellationToken = default)
        {
            // A local function, so the request only starts when ProcessRequest invokes it, and
            // _membershipId is parsed at that moment.
            Task<ResponseData<MembershipDetails>> responseTask() =>
                _membershipsRemoteService.GetMembershipById(int.Parse(_membershipId), cancellationToken);

            // ShowLoader and HideLoader are paired through finally, so the loader is hidden even
            // when the request throws.
            try
            {
                ShowLoader(false);
                
                var response = await ProcessRequest(responseTask);
                
                // A failed response or null data leaves the page unchanged, apart from hiding the
                // loader.
                if (response.IsSuccessful && response.Data != null)
                {
                    // All bound properties are assigned inside this function, so the whole update
                    // runs on the main thread via the call below.
                    async Task updateTask()
                    {
                        var membershipDetails = response.Data;

                        // Called on the response object before it is published or passed to the
                        // getters below.
                        _membershipDataHelper.ConfigureDetails(membershipDetails);

                        MembershipDetails = membershipDetails;
                        MembershipPlan = _membershipDataHelper.GetPlan(membershipDetails);
                        RegionName = _membershipDataHelper.GetRegionName(membershipDetails);
                        ContractAgreementTerm = _membershipDataHelper.GetContractAgreementTerm(membershipDetails);
                        EndOrRenewDate = _membershipDataHelper.GetEndOrRenewDate(membershipDetails);
                        ShowUsageThisMonth = _membershipDataHelper.GetShowUsageThisMonth(membershipDetails);
                        
                        // These properties have no setters and derive from MembershipDetails, so
                        // their change events must be raised by hand after it is replaced.
                        OnPropertyChanged(nameof(IsCancleMembershipButtonVisible));
                        OnPropertyChanged(nameof(ShowBenefits));
                        OnPropertyChanged(nameof(ShowAgreementTerm));
                        OnPropertyChanged(nameof(IsMembershipTerminated));
                        OnPropertyChanged(nameof(MembershipDetails));

                        // Set only for terminated memberships; otherwise MembershipTerminated
                        // keeps whatever value it had. A null ExpiryDate puts a null value into
                        // the interpolation dictionary.
                        if (IsMembershipTerminated)
                        {
                            MembershipTerminated = Translator.Translate(StringResources.MembershipTerminatedDescription);
                            MembershipTerminated = MembershipTerminated.Interpolate(new Dictionary<string, string> {
                                { StringResources.InterpolationExpiryDateInterpolationExpiryDate, MembershipDetails.ExpiryDate?.ToShortDateFormat(Translator.CurrentCultureInfo) }});
                        }
                    }

                    // Runs only after a successful response with data.
                    await DeviceExtensions.InvokeOnMainThreadAsync(updateTask);
                }
            }
            finally
            {
                HideLoader(false);
            }
        }

        private async Task ShowBenefitsCommand()
        {
            // The discount lookup is keyed by the same ClassificationId that ShowBenefits checks.
            async Task<ResponseData<string>> responseTask() => await _membershipsRemoteService.GetMyMembershipDiscountAsync(MembershipDetails.ClassificationId);

            // showLoader is false here. The null-conditional means that a null response gives a
            // null discount, and the popup is still shown.
            var response = await ProcessRequest(responseTask, showLoader: false);
            
            var membershipDiscount = response?.Data;
            
            var navParam = new NavigationParameters
                           {
                               { StringResources.HeaderText, Translator[StringResources.MembershipBenefitsTitle] },
                               { StringResources.ContentText, Translator[StringResources.MembershipBenefitsDescription] },
                               { ConstValue.MissingContentText, _membershipDataHelper.GetBenefitsList(MembershipDetails.ClassificationId, membershipDiscount,_settings.CurrentCultureInfo) }
                           };

            await PopupService.ShowPopup<Common.ViewModels.Popups.BenefitsPopupPageViewModel>(navParam);
        }

        private async Task CancelMembershipButtonCommand()
        {
            // The enquiry is sent first; it returns the termination date and the id that the
            // confirm step needs.
            var termsRequest = new TerminationRequest
                               {
                                   BookingId = MembershipDetails.BookingId,
                                   MembershipContractTerm = MembershipDetails.MembershipContractTerm
                               };

            async Task<ResponseData<TerminationEnquiry>> responseTask() => await _membershipsRemoteService.CreateTerminationEnquiry(termsRequest);
            
            var enquiryTermsResponse = await ProcessRequest(responseTask);

            // An unsuccessful enquiry ends the command with no popup.
            if (enquiryTermsResponse.IsSuccessful)
            {
                var messageValue = Translator.Translate(StringResources.CancelMembershipConfirmationText);
                
                // The confirmation text names the membership type and the termination date from
                // the enquiry, formatted in the translator's culture.
                messageValue = messageValue.Interpolate(new Dictionary<string, string>
                                                        {
                                                            {StringResources.InterpolationMembershipTypeInterpolationMembershipType, MembershipDetails.MembershipTypeName},
                                                            {StringResources.InterpolationTerminationDateInterpolationTerminationDate, enquiryTermsResponse.Data.TerminationDate.ToShortDateFormat(Translator.CurrentCultureInfo)}
                                                        });

                var navParam = new NavigationParameters
                               {
                                   { StringResources.HeaderText, Translator.Translate(StringResources.CancelMembership) },
                                   { StringResources.ContentText, Translator.Translate(StringResources.CancelMembershipConfirmation) },
                                   { StringResources.InformationalText, messageValue },
                                   { StringResources.PositiveButtonText, Translator.Translate(StringResources.CancelMembership) },
                                   { StringResources.NegativeButtonText, Translator.Translate(StringResources.DontCancelMembership) }
                               };

                // Awaits the popup's boolean result; only true goes on to the confirm request.
                var canCancelMembershipResponse = await PopupService.ShowPopupWithResult<Common.ViewModels.Popups.ConfirmationPopupPageViewModel, bool>(navParam);

                if (canCancelMembershipResponse)
                {
                    // Carries the enquiry's Id and its business continuity flag unchanged into the
                    // confirm request.
                    var confirmRequest = new TerminationConfirmRequest
                                          {
                                              Id = enquiryTermsResponse.Data.Id,
                                              IsBusinessContinuityAccepted =  enquiryTermsResponse.Data.isBusinessContinuityAccepted
                                          };

                    // The membership id comes from navigation, while the enquiry id travels in
                    // confirmRequest.
                    async Task<ResponseData<TerminationEnquiry>> confirmResponseTask() => await _membershipsRemoteService.ConfirmTerminationFromEnquiry(int.Parse(_membershipId), confirmRequest);
                    
                    var confirmCancellationResponse = await ProcessRequest(confirmResponseTask);
                    
                    if (confirmCancellationResponse.IsSuccessful)
                    {
                        // Flips the flag on the existing object instead of reloading it. The
                        // change event is raised by hand because the button flag is computed.
                        MembershipDetails.IsTerminationInProgress = true;

                        OnPropertyChanged(nameof(IsCancleMembershipButtonVisible));
                        
                        var reqValue = Translator.Translate(StringResources.CancelMembershipRequestMessage);
                        
                        // Uses the same two interpolation keys and values as the confirmation
                        // popup text above.
                        reqValue = reqValue.Interpolate(new Dictionary<string, string>
                                                              {
                                                                  {StringResources.InterpolationMembershipTypeInterpolationMembershipType, MembershipDetails.MembershipTypeName},
                                                                  {StringResources.InterpolationTerminationDateInterpolationTerminationDate, enquiryTermsResponse.Data.TerminationDate.ToShortDateFormat(Translator.CurrentCultureInfo)}
                                                              });

                        // The resource itself is the format string, used without translation. The
                        // interpolated request text and the translated contact details are its two
                        // arguments.
                        var confirmMessageValue = string.Format(StringResources.CancelMembershipRequestMessageDetailed, reqValue, Translator.Translate(StringResources.MembershipTeamContactDetails));

                        // The toast is shown with a null first argument and the composed message;
                        // nothing is shown if the confirm request fails.
                        ToastService.Success(null, confirmMessageValue);
                    }
                }
            }
        }
        #endregion
    }
}
