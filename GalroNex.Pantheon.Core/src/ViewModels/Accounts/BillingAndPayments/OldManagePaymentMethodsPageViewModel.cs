/*
 * Hosts two child view models as tabs (company payment methods and payment preferences) behind a
 * permission check for managing payment methods. Without the permission, the children are never
 * stored and the lifecycle overrides return early, leaving only a button that opens the personal
 * payment methods page. With it, this page becomes each child's parent and hands the
 * company-methods child a ChangeTab delegate for switching tabs. Initialization goes to both
 * children, but navigated-to reaches only the child whose tab matches SelectedIndex, and Destroy
 * tears down both children before the base.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    public class OldManagePaymentMethodsPageViewModel : BaseViewModel
    {
        private ManagePaymentMethodsViewModel _managePaymentMethodsViewModel;
        private PaymentPreferencesViewModel _paymentPreferencesViewModel;
        private int _selectedIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _noAccessButtonCommand;

        public OldManagePaymentMethodsPageViewModel(
            IBaseService? baseService,
            ManagePaymentMethodsViewModel managePaymentMethodsViewModel,
            PaymentPreferencesViewModel paymentPreferencesViewModel)
            : base(baseService)
        {
            HasBottomNavigationBar = true;
            
            _noAccessButtonCommand = new CustomAsyncCommand(NoAccessButtonCommandHandlerAsync);

            // Computed before the early return below, so the lifecycle overrides can test it;
            // SelectedIndex is also set first, so the starting tab is company methods even when
            // access is denied.
            NoAccess = !UserContext.HasPermission(MsalConstants.SERDInfo.Permissions.ManagePaymentMethods);

            SelectedIndex = (int)ManagePaymentPages.ManageCompanyPaymentMethods;

            if (NoAccess)
                return;

            // Only reached with permission; without it both child properties stay null, which
            // every later member guards against through NoAccess or null-conditional calls.
            managePaymentMethodsViewModel.ParentViewModel = this;
            paymentPreferencesViewModel.ParentViewModel = this;
            
            ManagePaymentMethodsViewModel = managePaymentMethodsViewModel;
            PaymentPreferencesViewModel = paymentPreferencesViewModel;
            
            // Only the company-methods child gets this delegate, so tab switches are started from
            // that child and run through ChangeTabAsync.
            ManagePaymentMethodsViewModel.ChangeTab = ChangeTabAsync;
        }

        public IAsyncCommand NoAccessButtonCommand => _noAccessButtonCommand;

        public bool IsNoAccessButtonVisible => true;

        public string NoAccessButtonText => Translator.Translate(TranslationConstants.COMMON_AccessPermissions);

        public ManagePaymentMethodsViewModel ManagePaymentMethodsViewModel
        {
            get => _managePaymentMethodsViewModel;
            set => SetProperty(ref _managePaymentMethodsViewModel, value);
        }

        public PaymentPreferencesViewModel PaymentPreferencesViewModel
        {
            get => _paymentPreferencesViewModel;
            set => SetProperty(ref _paymentPreferencesViewModel, value);
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => SetProperty(ref _selectedIndex, value);
        }

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (NoAccess)
                return;

            // Awaited one after the other, so the company-methods child finishes initializing
            // before the preferences child starts.
            await ManagePaymentMethodsViewModel.InitializeAwareAsync(navigationParameters);
            await PaymentPreferencesViewModel.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (NoAccess)
                return;

            var currentIndex = SelectedIndex;

            // Only the visible tab's child is refreshed; an index matching neither enum member
            // refreshes nothing.
            switch (currentIndex)
            {
                case (int)ManagePaymentPages.ManageCompanyPaymentMethods:
                    await ManagePaymentMethodsViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)ManagePaymentPages.PaymentPreferences:
                    await PaymentPreferencesViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Reached from the no-access button, which this page reports as always visible.
        /// </summary>
        private async Task NoAccessButtonCommandHandlerAsync()
        {
            await NavigationService.NavigateAsync<PersonalPaymentMethodsPageViewModel>();
        }

        /// <summary>
        /// Refreshes the target child before moving the tab, so the bound tab control switches only
        /// after the child has reloaded; for PaymentPreferences, PaymentPreferencesViewModel is
        /// refreshed and then SelectedIndex becomes (int)PaymentPreferences.
        /// </summary>
        private async Task ChangeTabAsync(ManagePaymentPages managePaymentPages, NavigationParameters? navigationParameters = null)
        {
            // Children always receive a parameters object, never null, when the caller passes
            // none.
            if(navigationParameters == null)
                navigationParameters = new NavigationParameters();

            switch (managePaymentPages)
            {
                case ManagePaymentPages.ManageCompanyPaymentMethods:
                    // Called with CancellationToken.None because a tab switch has no navigation
                    // token to pass on.
                    await ManagePaymentMethodsViewModel.OnNavigatedToAsync(navigationParameters, CancellationToken.None);
                    break;
                case ManagePaymentPages.PaymentPreferences:
                    await PaymentPreferencesViewModel.OnNavigatedToAsync(navigationParameters, CancellationToken.None);
                    break;
            }

            SelectedIndex = (int)managePaymentPages;
        }

        #endregion

        #region IDestructible

        public override void Destroy()
        {
            // Null-conditional because the children are never assigned when the user lacks the
            // permission.
            ManagePaymentMethodsViewModel?.Destroy();
            PaymentPreferencesViewModel?.Destroy();
            
            base.Destroy();
        }

        #endregion
    }
}
