/*
 * Backs the confirmation page shown once an agreement has been ended. InitializeAwareAsync reads
 * the ended products, centre details, the BC flag, the price and the country code from the
 * navigation parameters. OnNavigatedToAsync then checks for deposit balances, trims the navigation
 * stack and records telemetry, but only on forward arrival. The user picks a workspace type from a
 * picker, which enables AddWorkspaceCommand; that command routes to a booking, virtual office,
 * membership or enquiry page. Leaving by Back hands an IsAgreementEnded flag to the previous page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public sealed class EndAgreementConfirmationPageViewModel : BaseViewModel
    {
        public const string NumberOfCentres = "4,000+";

        private readonly IRetainersRemoteService retainersRemoteService;
        private readonly IContactRemoteService contactRemoteService;

        private ObservableCollection<Product> products;

        public ObservableCollection<Product> Products
        {
            get => products;
            set
            {
                _ = SetProperty(ref products, value);
            }
        }

        private ProductCentreInfo centreInfo;

        public ProductCentreInfo CentreInfo
        {
            get => centreInfo;
            set
            {
                _ = SetProperty(ref centreInfo, value);
            }
        }

        /// <summary>
        /// With BC opted in this is one translated text; otherwise two translated texts are joined
        /// by a single space. It is computed on each read rather than stored.
        /// </summary>
        public string DetailsMessage
        {
            get
            {
                if (IsBCOptIn)
                {
                    return base.Translator[LocalizationResourceKeys.Common.BusinessCentre.DetailsText_RetainerAndBCPurchase];
                }

                return string.Format(
                    "{0} {1}",
                    base.Translator[LocalizationResourceKeys.Accounts.ProductsAndServices.EndAgreementConfirmation.DetailsText],
                    base.Translator[LocalizationResourceKeys.Accounts.ProductsAndServices.EndAgreementConfirmation.NumberOfCentresText]
                );
            }
        }

        private bool isBCShow;

        public bool IsBCShow
        {
            get => isBCShow;
            set
            {
                _ = SetProperty(ref isBCShow, value);
            }
        }

        private bool isBCOptIn;

        public bool IsBCOptIn
        {
            get => isBCOptIn;
            set
            {
                _ = SetProperty(ref isBCOptIn, value);

                // IsBCPurchased is derived from this flag, so bindings to it must be told that it
                // changed as well.
                OnPropertyChanged(nameof(IsBCPurchased));
            }
        }

        private string bcMonthlyCost;

        public string BCMonthlyCost
        {
            get => bcMonthlyCost;
            set
            {
                _ = SetProperty(ref bcMonthlyCost, value);
            }
        }

        private bool isDepositBalanceShow;

        public bool IsDepositBalanceShow
        {
            get => isDepositBalanceShow;
            set
            {
                _ = SetProperty(ref isDepositBalanceShow, value);
            }
        }

        private ContactWorkspaceTypes? selectedWrokspaceType;

        public ContactWorkspaceTypes? SelectedWorkspaceType
        {
            get => selectedWrokspaceType;
            set
            {
                _ = SetProperty(ref selectedWrokspaceType, value);
                // The add button's enabled state depends on a non-null selection, so it must be
                // re-evaluated whenever the selection changes.
                AddWorkspaceCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Set only from the Location navigation parameter. It drives IsGBR, the deposit title and
        /// the analytics calls, and it is passed on to the deposit balances page.
        /// </summary>
        private string countryCode;

        /// <summary>
        /// Reads the plain countryCode field, so this raises no change of its own;
        /// InitializeAwareAsync raises it by hand after setting the code.
        /// </summary>
        public bool IsGBR => RegionInfoHelper.IsGBRThreeLetterISORegionName(countryCode);

        public string ReturnDepositTitleHeadLabel => IsGBR ? Translator[LocalizationResourceKeys.Accounts.ProductsAndServices.EndAgreementConfirmation.ReturnMyDepositLabel_GBR] : Translator[LocalizationResourceKeys.Accounts.ProductsAndServices.EndAgreementConfirmation.ReturnMyDepositLabel_Non_GBR];

        /// <summary>
        /// The list of workspace types shown by the picker, rebuilt on each initialisation.
        /// </summary>
        private IEnumerable<ContactWorkspaceTypes> workspaceRecoveryBackSource;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand viewDepositBalancesCommand;

        public IAsyncCommand ViewDepositBalancesCommand => viewDepositBalancesCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand selectOptionCommand;

        public IAsyncCommand SelectOptionCommand => selectOptionCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand addWorkspaceCommand;

        public IAsyncCommand AddWorkspaceCommand => addWorkspaceCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Command enquireNowCommand;

        public Command EnquireNowCommand => enquireNowCommand;

        public bool CanExecuteAddWorkspaceCommand => SelectedWorkspaceType != null;

        /// <summary>
        /// Gives 1 when BC is opted in and 0 otherwise, because the analytics calls take the flag
        /// as an integer.
        /// </summary>
        public int IsBCPurchased => Convert.ToInt32(IsBCOptIn);

        public EndAgreementConfirmationPageViewModel(IBaseService baseService, IRetainersRemoteService retainersRemoteService, IContactRemoteService contactRemoteService)
            : base(baseService)
        {
            this.retainersRemoteService = retainersRemoteService;
            this.contactRemoteService = contactRemoteService;

            Products = new ObservableCollection<Product>();
            CentreInfo = new ProductCentreInfo();

            viewDepositBalancesCommand = new CustomAsyncCommand(ViewDepositBalancesCommandExecuted);
            selectOptionCommand = new CustomAsyncCommand(SelectOptionCommandExecuted);
            // Only this command has a can-execute check, so the add action stays disabled until a
            // workspace type is chosen.
            addWorkspaceCommand = new CustomAsyncCommand(AddWorkspaceCommandExecuted, CanExecuteAddWorkspaceCommandExecuted);
            enquireNowCommand = new Command(EnquireNowCommandExecuted);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Products is replaced only when at least one product key is present. Retainer
            // products come first, then workspace products, and a null list under either key is
            // skipped. For example, two retainers and one workspace give three items in that
            // order.
            if (navigationParameters.ContainsKey(NavigationParameterKeys.EndAgreementConfirmation.RetainerProducts) ||
                navigationParameters.ContainsKey(NavigationParameterKeys.EndAgreementConfirmation.WorkspaceProducts))
            {
                var tempProducts = new List<Product>();

                if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.RetainerProducts, out IEnumerable<Product> retainerProducts) &&
                    retainerProducts != null)
                {
                    tempProducts.AddRange(retainerProducts);
                }

                if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.WorkspaceProducts, out IEnumerable<Product> tempWorkspaceProducts) &&
                    tempWorkspaceProducts != null)
                {
                    tempProducts.AddRange(tempWorkspaceProducts);
                }

                Products = new ObservableCollection<Product>(tempProducts);
            }

            // If the key is absent, CentreInfo keeps the empty instance made in the constructor.
            if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.CentreInfo, out ProductCentreInfo tempCentreInfo))
            {
                CentreInfo = tempCentreInfo;
            }

            // The mere presence of the key shows the BC section; its value only decides whether BC
            // counts as opted in.
            if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.BusinessCentreActive, out bool isBCActive))
            {
                this.IsBCShow = true;
                this.IsBCOptIn = isBCActive;
            }

            if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.TerminationEnquiryResponse, out TerminationEnquiryResponse terminationEnquiry))
            {
                // Null-conditional access leaves the cost null when the base price or its amount
                // is missing, instead of throwing.
                BCMonthlyCost = terminationEnquiry.BasePrice?.Amount?.ToPriceFormat(terminationEnquiry.BasePrice.Currency, Translator);
            }

            if (navigationParameters.TryGetValue(NavigationParameterKeys.EndAgreementConfirmation.Location, out string location))
            {
                countryCode = location;
                // countryCode is a plain field, so the two properties that depend on it are
                // announced here.
                OnPropertyChanged(nameof(IsGBR));
                OnPropertyChanged(nameof(ReturnDepositTitleHeadLabel));
            }

            InitialiseWorkspaceRecoveryPickerSource();

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Returning by Back from a page pushed from here, such as the picker or the deposit
            // balances page, skips the deposit check, the stack trimming and the telemetry. These
            // therefore run once per forward arrival.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                ResponseData<bool> depositBalanceResponse = await ProcessRequest(() => retainersRemoteService.HasAnyAccountDepositBalances(cancellationToken));

                // The deposit section shows only when the request succeeds and reports true; a
                // failed request hides it.
                IsDepositBalanceShow = depositBalanceResponse.IsSuccessful &&
                                       depositBalanceResponse.Data;

                // Stack trimming towards the products and services page happens here, after the
                // page is shown, so that later Back navigation skips the intermediate steps of the
                // end-agreement flow.
                NavigationService.RemoveFromStackTill<ProductsAndServicesPageViewModel>();

                AnalyticsService.AgreementEndRequestSuccessTelemetry(
                    CentreInfo.CentreNumber, CentreInfo.Name, IsBCOptIn);
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Only a Back departure adds the IsAgreementEnded flag, which the page returned to can
            // read from the same parameters.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                navigationParameters.Add(NavigationParameterKeys.EndAgreementConfirmation.IsAgreementEnded, true);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        private void InitialiseWorkspaceRecoveryPickerSource()
        {
            workspaceRecoveryBackSource = new List<ContactWorkspaceTypes>
            {
                ContactWorkspaceTypes.PrivateOffice,
                ContactWorkspaceTypes.FlexPod,
                ContactWorkspaceTypes.Office,
                ContactWorkspaceTypes.OpenPlanDesk,
                ContactWorkspaceTypes.VirtualOffice
            };
        }

        private async Task ViewDepositBalancesCommandExecuted()
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationParameterKeys.DepositBalances.Location, countryCode }
            };

            // One telemetry event is sent per product, so three products send three events before
            // navigation.
            foreach (Product retainer in Products)
            {
                AnalyticsService.AgreementEndRequestViewRetainerbalance(
                    CentreInfo.CentreNumber, CentreInfo.Name, countryCode, retainer.ProductTypeId.Value);
            }

            await NavigationService.NavigateAsync<DepositBalancesPageViewModel>(navigationParameters);
        }

        private async Task SelectOptionCommandExecuted()
        {
            // The items source wraps the fixed list in a successful response with status 200. The
            // confirm command writes the chosen value back through SelectedWorkspaceType, so the
            // add command's enabled state refreshes.
            var parameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(workspaceRecoveryBackSource, 200)),
                TitleSelector = WorkSpaceRecoveryTitleSelector,
                CheckIsSelectedFunc = PickerIsSelected,
                DataSelectionConfirmed = new Command<ContactWorkspaceTypes>(PickerDataSelectionConfirmed),
            };

            NavigationParameters navigationParametersData = new NavigationParameters
            {
                { NavigationParameterKeys.Picker, parameters },
                { NavigationParameterKeys.Header.Title, Translator.Translate(LocalizationResourceKeys.Accounts.ProductsAndServices.EndAgreementConfirmation.WorkspaceOptionPickerTitle) },
                { NavigationParameterKeys.Assistant.IAmAssistantNeeded, false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParametersData);
        }

        private void PickerDataSelectionConfirmed(ContactWorkspaceTypes workspace)
        {
            // Assigning through the property, not the field, raises both the property change and
            // the command's can-execute refresh.
            SelectedWorkspaceType = workspace;
        }

        private string WorkSpaceRecoveryTitleSelector(object obj)
        {
            // The resource key is the prefix followed by the enum member's integer value; a member
            // whose value is 2 gives the prefix with "2" appended. Casting assumes the picker only
            // passes ContactWorkspaceTypes items.
            return Translator[$"{ContactWorkspaceType.ResourceKeyPrefix}{(int)(ContactWorkspaceTypes)obj}"];
        }

        private bool PickerIsSelected(object obj)
        {
            // Objects that are not workspace types never count as selected, and with no selection
            // (null) nothing matches.
            return obj is ContactWorkspaceTypes type && type == SelectedWorkspaceType;
        }

        private async Task AddWorkspaceCommandExecuted()
        {
            ShowLoader();

            // FlexPod goes to booking and VirtualOffice to adding a virtual office. PrivateOffice
            // depends on membership eligibility, and every other type falls through to the enquiry
            // page.
            if (SelectedWorkspaceType == ContactWorkspaceTypes.FlexPod)
            {
                await NavigationService.NavigateAsync<MakeBookingPageViewModel>();
            }
            else if (SelectedWorkspaceType == ContactWorkspaceTypes.VirtualOffice)
            {
                await NavigationService.NavigateAsync<AddVirtualOfficePageViewModel>();
            }
            else if (SelectedWorkspaceType == ContactWorkspaceTypes.PrivateOffice)
            {
                var response = await ProcessRequest(() => contactRemoteService.GetUserMembershipEligibility());

                // If the eligibility request fails, no page is opened, but the loader is still
                // hidden below.
                if (response.IsSuccessful)
                {
                    // A missing Data counts as not eligible and leads to the enquiry page; only
                    // the upgrade purchase type opens the membership page.
                    var membershipEligibility = response.Data?.MembershipPurchaseType == MembershipPurchaseType.BookingWithMembershipUpgradePurchase;

                    if (membershipEligibility)
                    {
                        await NavigationService.NavigateAsync<AddMembershipPageViewModel>();
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>();
                    }
                }
            }
            else
            {
                await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>();
            }

            // The loader stays up until the awaited navigation returns, covering the eligibility
            // request as well.
            HideLoader();

            // Telemetry is sent after navigation, one event per product, with the selected type's
            // enum name as text.
            foreach (var item in Products)
            {
                AnalyticsService.AgreementEndRequestAddProducts(
                    CentreInfo.CentreNumber, CentreInfo.Name, countryCode, item.ProductTypeId.Value, IsBCPurchased, SelectedWorkspaceType.ToString());
            }
        }

        private bool CanExecuteAddWorkspaceCommandExecuted()
        {
            return CanExecuteAddWorkspaceCommand;
        }

        private void EnquireNowCommandExecuted()
        {
            // Virtual office is reported as 1 and any other selection, including none, as 0.
            var isRetainerFullfillment = SelectedWorkspaceType == ContactWorkspaceTypes.VirtualOffice;

            foreach (var item in Products)
            {
                AnalyticsService.AgreementEndRequestWorkspaceRecoveryEnquiry(CentreInfo.CentreNumber, CentreInfo.Name, countryCode, item.ProductTypeId.Value, isRetainerFullfillment ? 1 : 0, IsBCPurchased);
            }

            // The handler is a synchronous Command, so the navigation task is started but not
            // awaited, after the telemetry loop has run.
            NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>();
        }
    }
}
