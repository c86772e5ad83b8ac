namespace GalroNex.Pantheon.Accounts.BillingAndPayments {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Accounts\\BillingAndPayments\\ManagePaymentMethodsPage.xaml")]
    public sealed partial class ManagePaymentMethodsPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel> {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel> RootView;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::GalroNex.Pantheon.Accounts.Components.CentresDefaultPaymentMethodView centresDefaultPaymentMethodsView;
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ManagePaymentMethodsPage));
            this.RootView = ((global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel>)(this.FindByName("RootView")));
            this.centresDefaultPaymentMethodsView = ((global::GalroNex.Pantheon.Accounts.Components.CentresDefaultPaymentMethodView)(this.FindByName("centresDefaultPaymentMethodsView")));
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool> GetRefreshCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).RefreshCommand, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>();
            }
        }
        private static object RefreshCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetIsRefreshing(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).IsRefreshing, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static void SetIsRefreshing(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel, bool value) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                ((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).IsRefreshing = value;
            }
        }
        private static object IsRefreshingBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool> GetOpenFilterCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).OpenFilterCommand, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>();
            }
        }
        private static object OpenFilterCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<int, bool> GetFiltersCount(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<int, bool>(((global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.BasePaymentMethodsViewModel)(target)).FiltersCount, true);
            }
            else {
                return new System.ValueTuple<int, bool>();
            }
        }
        private static object FiltersCountBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool> GetOpenSortCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).OpenSortCommand, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>();
            }
        }
        private static object OpenSortCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetNoPaymentMethodsAvailable1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.NoPaymentMethodsAvailable, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object NoPaymentMethodsAvailableBindingSource1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<string, bool> GetNoResultsText(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<string, bool>(target.NoResultsText, true);
            }
            else {
                return new System.ValueTuple<string, bool>();
            }
        }
        private static object NoResultsTextBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetNoPaymentMethodsAvailable2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.NoPaymentMethodsAvailable, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object NoPaymentMethodsAvailableBindingSource2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.ObservableRangeCollection<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>, bool> GetItems(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.ObservableRangeCollection<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).Items, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.ObservableRangeCollection<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>, bool>();
            }
        }
        private static void SetItems(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel, global::Xamarin.CommunityToolkit.ObjectModel.ObservableRangeCollection<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel> value) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                ((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).Items = value;
            }
        }
        private static object ItemsBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool> GetLoadMoreCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel)(target)).LoadMoreCommand, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>();
            }
        }
        private static object LoadMoreCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetCanLoadMore1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).CanLoadMore, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static void SetCanLoadMore1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel, bool value) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                ((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).CanLoadMore = value;
            }
        }
        private static object CanLoadMoreBindingSource1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetCanLoadMore2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).CanLoadMore, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static void SetCanLoadMore2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel, bool value) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                ((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseListViewModel<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components.PaymentItemViewModel>)(target)).CanLoadMore = value;
            }
        }
        private static object CanLoadMoreBindingSource2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetNoLocationsAvailable1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.NoLocationsAvailable, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object NoLocationsAvailableBindingSource1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetNoLocationsAvailable2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.NoLocationsAvailable, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object NoLocationsAvailableBindingSource2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetIsLoading(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseViewModel)(target)).IsLoading, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static void SetIsLoading(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel, bool value) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                ((global::GalroNex.Pantheon.Core.Common.ViewModels.BaseViewModel)(target)).IsLoading = value;
            }
        }
        private static object IsLoadingBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::System.Windows.Input.ICommand, bool> GetLoadMoreLocationsCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::System.Windows.Input.ICommand, bool>(target.LoadMoreLocationsCommand, true);
            }
            else {
                return new System.ValueTuple<global::System.Windows.Input.ICommand, bool>();
            }
        }
        private static object LoadMoreLocationsCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetCanLoadMoreLocations1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.CanLoadMoreLocations, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object CanLoadMoreLocationsBindingSource1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetCanLoadMoreLocations2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.CanLoadMoreLocations, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object CanLoadMoreLocationsBindingSource2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool> GetAddPaymentMethodCommand(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>(target.AddPaymentMethodCommand, true);
            }
            else {
                return new System.ValueTuple<global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand, bool>();
            }
        }
        private static object AddPaymentMethodCommandBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
        private static System.ValueTuple<bool, bool> GetHasAvailablePaymentMethods(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel target = viewModel;
            if ((viewModel != null)) {
                return new System.ValueTuple<bool, bool>(target.HasAvailablePaymentMethods, true);
            }
            else {
                return new System.ValueTuple<bool, bool>();
            }
        }
        private static object HasAvailablePaymentMethodsBindingSource(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.ManagePaymentMethodsPageViewModel viewModel) {
            return viewModel;
        }
    }
}
