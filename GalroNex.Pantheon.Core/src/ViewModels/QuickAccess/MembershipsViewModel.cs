/*
 * Loads and shows the user's membership cards, their monthly usage and whether a purchase or
 * upgrade is offered, and opens the benefits and QR popups for a chosen card. PopulateDataAsync is
 * the one load path. It runs on first or forward navigation, on every tab switch and on
 * pull-to-refresh. It sends three remote requests through ProcessRequests, then recomputes
 * HasMemberships and DoesNotHaveMemberships on the main thread. GetMemberships fills both the
 * visible Memberships collection and the cached _allMemberships sequence, which the expired-cards
 * command later swaps in. Position tracks the card in view and feeds most analytics calls through
 * GetTelemetryModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Membership;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public class MembershipsViewModel : BaseListViewModel, ITabSwitchedToAware
    {
        private readonly IMembershipRemoteService _membershipRemoteService;
        private readonly MembershipDataHelper _helper;
        private readonly ISettings _settings;
        private readonly IContactRemoteService _contactRemoteService;
        private bool _doesNotHaveMemberships;
        private bool _showMembershipUsage;
        private int _position;
        private MembershipUsage _membershipUsage;
        private ObservableRangeCollection<MembershipCardItemModel> _memberships;
        /// <summary>
        /// Holds a deferred OrderBy query, not a materialized list, so it is sorted again each time
        /// it is enumerated: by ReplaceRange, by Any and by the expired-cards command.
        /// </summary>
        private IEnumerable<MembershipCardItemModel> _allMemberships;
        private bool _showUpgradeMembership;

        public MembershipsViewModel(IBaseService baseService,
            IMembershipRemoteService membershipRemoteService,
            ISettings settings,
            IFlowDirectionHelper flowDirectionHelper,
            IContactRemoteService contactRemoteService) : base(baseService)
        {
            _membershipRemoteService = membershipRemoteService;
            _helper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);
            _settings = settings;
            _contactRemoteService = contactRemoteService;
            InformationCommand = new CustomAsyncCommand<string>(DisplayInformationAsync);
            RevealQRCommand = new CustomAsyncCommand<MembershipCardItemModel>(DisplayQRAsync);
            ViewExpiredMembershipsCommand = new Command(ExpiredMembershipsAsync);
            UpgradeMembershipCommand = new CustomAsyncCommand(UpgradeMembershipAsync);
            Memberships = new ObservableRangeCollection<MembershipCardItemModel>();
        }

        public IAsyncCommand<string> InformationCommand { get; }

        public IAsyncCommand<MembershipCardItemModel> RevealQRCommand { get; }

        public ICommand ViewExpiredMembershipsCommand { get; }

        public IAsyncCommand UpgradeMembershipCommand { get; }

        public ObservableRangeCollection<MembershipCardItemModel> Memberships
        {
            get => _memberships;
            set => SetProperty(ref _memberships, value);
        }

        public MembershipUsage MembershipUsage
        {
            get => _membershipUsage;
            set => SetProperty(ref _membershipUsage, value);
        }
        
        public int Position
        {
            get => _position;
            set
            {
                // SetProperty returns true only when the value changes, so setting the same card
                // index again sends no scroll telemetry; the telemetry call runs on a thread-pool
                // task that nothing awaits.
                if (SetProperty(ref _position, value))
                {
                    Task.Run(() => AnalyticsService.MembershipScrollThroughSuccessTelemetry(GetTelemetryModel()));
                }
            }
        }

        public bool ShowUpgradeMembership
        {
            get => _showUpgradeMembership;
            set => SetProperty(ref _showUpgradeMembership, value);
        }

        /// <summary>
        /// Needs both a non-empty card list and a loaded usage object, so a failed usage request
        /// makes the view report no memberships even when cards loaded; the added CTA item also
        /// counts as a card here.
        /// </summary>
        public bool HasMemberships => Memberships?.Any() == true && MembershipUsage != null;
        /// <summary>
        /// Inverse of IsRefreshing, so a pull-to-refresh shows only its own spinner, while other
        /// loads may show the full-screen progress.
        /// </summary>
        public bool ShowFullScreenProgress => !IsRefreshing;
        public bool DoesNotHaveMemberships
        {
            get => _doesNotHaveMemberships;
            set => SetProperty(ref _doesNotHaveMemberships, value);
        }

        public bool ShowMembershipUsage
        {
            get => _showMembershipUsage;
            set => SetProperty(ref _showMembershipUsage, value);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // Back navigation reuses what is already loaded; it reloads only when the earlier load
            // left HasMemberships false, for example because the usage request failed.
            if (navigationParameters.NavigationMode != NavigationMode.Back || !HasMemberships)
            {
                await PopulateDataAsync(cancellationToken);
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            // Always reloads, and the telemetry below runs afterwards, so GetTelemetryModel reads
            // the new list and the reset Position.
            await PopulateDataAsync(cancellationToken);
            
            AnalyticsService.MembershipViewSuccessTelemetry(GetTelemetryModel());
            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[StringResources.Text_Memberships]);
        }
        
        public override async Task ExecuteRefreshCommand()
        {
            // Guards against a second refresh starting while one is already running.
            if (IsRefreshDataInProcess) return;

            try
            {
                IsRefreshDataInProcess = true;
                // ShowFullScreenProgress is computed from IsRefreshing and raises no change of its
                // own, so bindings must be told to read it again.
                OnPropertyChanged(nameof(ShowFullScreenProgress));

                await PopulateDataAsync();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                // Runs in finally so the spinner stops and the guard is released even if loading
                // throws.
                IsRefreshing = false;
                OnPropertyChanged(nameof(ShowFullScreenProgress));
            }
        }

        private async Task PopulateDataAsync(CancellationToken cancellationToken = default)
        {
            // Clearing usage first means a failed usage request cannot leave stale data that keeps
            // HasMemberships true.
            DoesNotHaveMemberships = false;
            MembershipUsage = null;

            // The requests are passed as factories so ProcessRequests starts them itself; the
            // current ShowFullScreenProgress is passed, which is false during a pull-to-refresh.
            await ProcessRequests(null, new Func<Task<ResponseData>>[]
                {
                    () => GetMemberships(cancellationToken),
                    () => GetMembershipUsage(cancellationToken),
                    () => GetUserMembershipEligibility()
                }, ShowFullScreenProgress, true, false, null);

            // HasMemberships is computed, so its change is raised by hand once all three requests
            // have finished.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                OnPropertyChanged(nameof(HasMemberships));
                DoesNotHaveMemberships = !HasMemberships;
            });
        }

        private async Task UpgradeMembershipAsync() =>
            await NavigationService.NavigateAsync<AddMembershipPageViewModel>();

        private async Task<ResponseData> GetMemberships(CancellationToken cancellationToken = default)
        {
            var membershipsResult = await _membershipRemoteService.GetMyMemberships(cancellationToken);

            if (membershipsResult.IsSuccessful)
            {
                // OrderBy on a bool puts false first and is stable, so active cards keep their
                // service order and come before expired ones.
                _allMemberships = _helper.GetMembershipCardItemModels(membershipsResult.Data)
                    .OrderBy(m => m.IsExpired);

                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // Only non-expired cards are shown at first; the full list kept in
                    // _allMemberships is used only when expired cards are asked for.
                    Memberships.ReplaceRange(_allMemberships.Where(m => !m.IsExpired));

                    // A CTA placeholder with only IsCta set is added only when at least one
                    // expired card exists; the expired-cards command later replaces it.
                    if (_allMemberships.Any(m => m.IsExpired))
                    {
                        Memberships.Add(new MembershipCardItemModel
                        {
                            IsCta = true,
                        });
                    }

                    // Returns to the first card after each load; if the index was not already 0,
                    // this also sends scroll telemetry.
                    Position = 0;
                });
            }

            return membershipsResult;
        }

        private async Task<ResponseData> GetUserMembershipEligibility()
        {
            var userMembershipEligibility = await _contactRemoteService.GetUserMembershipEligibility();
            // True only for Purchase or Upgrade; a null response or null Data yields false.
            ShowUpgradeMembership = userMembershipEligibility?.Data?.MembershipPurchaseType ==
                                    MembershipPurchaseType.Purchase ||
                                    userMembershipEligibility?.Data?.MembershipPurchaseType ==
                                          MembershipPurchaseType.Upgrade;
            // The response is returned whether or not it succeeded, so ProcessRequests can judge
            // the outcome.
            return userMembershipEligibility;
        }

        private async Task<ResponseData> GetMembershipUsage(CancellationToken cancellationToken = default)
        {
            var result = await _membershipRemoteService.GetMyMembershipMonthlyUsage(cancellationToken);

            if (result.IsSuccessful)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    MembershipUsage = result.Data;
                    // Lifted comparisons give false for null, so usage shows when either count is
                    // positive, e.g. Office 0 and Coworking 3 gives true.
                    ShowMembershipUsage = MembershipUsage?.Office > 0 || MembershipUsage?.Coworking > 0;
                });
            }

            return result;
        }

        private async Task DisplayInformationAsync(string memberType)
        {
            // If parsing fails, the id stays 0 and is still sent as the classification id.
            int.TryParse(memberType, out int membershipDiscountId);
            var memberTypeStatus = await ProcessRequest(()
                => _membershipRemoteService.GetMyMembershipDiscountAsync(classificationId:
                    membershipDiscountId));
            // Benefits may be null if the request failed; the helper still builds a list and the
            // popup still opens.
            var benefits = memberTypeStatus?.Data;

            var parameters = new NavigationParameters
            {
                {StringResources.Text_Key_Title, Translator[StringResources.Text_Benefits]},
                {StringResources.Text_Key_Message, Translator[StringResources.Text_Benefits_Correspond]},
                {
                    StringResources.Key_BenefitsList,
                    _helper.GetBenefitsList(membershipDiscountId, benefits, _settings.CurrentCultureInfo)
                }
            };

            AnalyticsService.MembershipViewBenefitsSuccessTelemetry(GetTelemetryModel());

            await PopupService.ShowPopup<BenefitsPopupPageViewModel>(parameters);
        }

        private async Task DisplayQRAsync(MembershipCardItemModel membershipCardItem)
        {
            var random = new Random();
            var randomNumber = random.Next();
            // Random.Next is non-negative, so the prefix is a whole multiple of 256, e.g. 5 gives
            // 1280 and the string 1280 followed by the card number.
            var precedingNumber = Math.Floor(randomNumber * 256.0);
            var qrCodeString = $"{precedingNumber}{membershipCardItem.CardNumber}";
            // The combined string is passed under the CorrectPinCode key to the QR popup; no click
            // indicator is shown.
            var parameters = new NavigationParameters
            {
                { StringResources.Text_Key_Title, Translator[StringResources.Text_Membership_QR] },
                { Common.ViewModels.Popups.NavigationParameterKeys.CorrectPinCode, qrCodeString },
                { StringResources.Key_HasShadow, true },
                { StringResources.Key_ShowClickIndicator, false }
            };

            AnalyticsService.MembershipViewQrSuccessTelemetry(GetTelemetryModel());

            await PopupService.ShowPopup<QrCodePopupPageViewModel>(parameters);
        }
        
        private void ExpiredMembershipsAsync()
        {
            // This replaces the CTA item and active cards with every card, active first, expired
            // last. It assumes GetMemberships has already succeeded once, since _allMemberships is
            // set nowhere else.
            Memberships.ReplaceRange(_allMemberships);
            
            // Position is not reset here, so the telemetry uses whatever index was in view before
            // the list changed.
            AnalyticsService.MembershipViewExpiredSuccessTelemetry(GetTelemetryModel());
        }
        
        private MembershipTelemetryModel GetTelemetryModel()
        {
            // Falls back to a company-only model when Position is past the end, e.g. an empty list
            // with Position 0, or when the card at Position has no ClassificationId.
            if (Memberships.Count <= Position || Memberships[Position].ClassificationId == null)
                return new MembershipTelemetryModel
                {
                    CompanyId = UserContext.ContactId,
                    CompanyName = UserContext.CompanyName,
                };

            return GetActiveTelemetryModel();
        }
        
        private MembershipTelemetryModel GetActiveTelemetryModel()
        {
            // Users holding the impersonation permission are reported as Administrator; everyone
            // else is NonAdmin.
            var memberAccessTypeId = UserContext.HasPermission(StringResources.WorkPass_ImpersonatePermissionId)
                ? MemberAccessType.Administrator
                : MemberAccessType.NonAdmin;

            // Holds no card-specific data; the card at Position only decides whether this fuller
            // model or the company-only fallback is used.
            var membershipTelemetryModel = new MembershipTelemetryModel
            {
                MemberAccessTypeId = (int)memberAccessTypeId,
                MemberAccessTypeValue = memberAccessTypeId.ToString(),
                CompanyId = UserContext.ContactId,
                CompanyName = UserContext.CompanyName,
            };

            return membershipTelemetryModel;
        }
    }
}
