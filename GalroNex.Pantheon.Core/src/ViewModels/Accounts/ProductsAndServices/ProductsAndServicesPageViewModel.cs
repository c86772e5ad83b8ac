/*
 * Hosts a page that holds two child view models, one for active and one for expired products and
 * services, and passes its lifecycle calls on to them. The constructor checks the
 * customer-products permission first, and when it is missing it never attaches the children.
 * Initialization and navigation both check NoAccess before they touch either child. When the page
 * is reached by forward navigation, only the child for the current SelectedIndex is refreshed.
 * Destroy tears down the children before the base page.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
  public class ProductsAndServicesPageViewModel : BaseViewModel
  {
    private ActiveProductsAndServicesViewModel productsAndServicesViewModel;
    private ExpiredProductsAndServicesViewModel expiredProductsAndServicesViewModel;
    private int selectedIndex;
    public ActiveProductsAndServicesViewModel ActiveProductsAndServicesViewModel
    {
      get => this.productsAndServicesViewModel;
      set => this.SetProperty<ActiveProductsAndServicesViewModel>(ref this.productsAndServicesViewModel, value, nameof (ActiveProductsAndServicesViewModel), (Action) null, (Action) null, (Func<ActiveProductsAndServicesViewModel, ActiveProductsAndServicesViewModel, bool>) null);
    }

    public ExpiredProductsAndServicesViewModel ExpiredProductsAndServicesViewModel
    {
      get => this.expiredProductsAndServicesViewModel;
      set => this.SetProperty<ExpiredProductsAndServicesViewModel>(ref this.expiredProductsAndServicesViewModel, value, nameof (ExpiredProductsAndServicesViewModel), (Action) null, (Action) null, (Func<ExpiredProductsAndServicesViewModel, ExpiredProductsAndServicesViewModel, bool>) null);
    }

    public int SelectedIndex
    {
      get => this.selectedIndex;
      set => this.SetProperty<int>(ref this.selectedIndex, value, nameof (SelectedIndex), (Action) null, (Action) null, (Func<int, int, bool>) null);
    }

    public ProductsAndServicesPageViewModel(
      IBaseService baseService,
      ActiveProductsAndServicesViewModel activeProductsAndServicesViewModel,
      ExpiredProductsAndServicesViewModel expiredProductsAndServicesViewModel)
      : base(baseService)
    {
      this.HasBottomNavigationBar = true;
      // NoAccess is set before anything else because the constructor returns early when it is
      // true. In that case both child properties stay unassigned, so every later lifecycle method
      // has to guard against it.
      this.NoAccess = !this.UserContext.HasPermission(Permissions.CUSTOMER_PRODUCTS);
      this.SelectedIndex = 0;
      if (this.NoAccess)
        return;
      // Each child gets this page as its parent before it is exposed through its property.
      activeProductsAndServicesViewModel.ParentViewModel = (BaseViewModel) this;
      expiredProductsAndServicesViewModel.ParentViewModel = (BaseViewModel) this;
      this.ActiveProductsAndServicesViewModel = activeProductsAndServicesViewModel;
      this.ExpiredProductsAndServicesViewModel = expiredProductsAndServicesViewModel;
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
      await base.InitializeAwareAsync(navigationParameters);
      if (!this.NoAccess)
      {
        await this.ActiveProductsAndServicesViewModel.InitializeAwareAsync(navigationParameters);
        await this.ExpiredProductsAndServicesViewModel.InitializeAwareAsync(navigationParameters);
      }
    }

    public override async Task OnNavigatedToAsync(
      INavigationParameters navigationParameters,
      CancellationToken cancellationToken)
    {
      await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
      // Back navigation refreshes neither child.
      if (!this.NoAccess && navigationParameters.NavigationMode != NavigationMode.Back)
      {
        // Index 0 refreshes the active child and 1 the expired child. Any other index refreshes
        // neither, and only the selected child is refreshed, not both.
        switch (this.SelectedIndex)
        {
          case 0:
            await this.ActiveProductsAndServicesViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
            break;
          case 1:
            await this.ExpiredProductsAndServicesViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
            break;
        }
      }
    }

    public override void Destroy()
    {
      // Null-conditional calls are used because the children are unassigned when NoAccess was
      // true. Children are destroyed before base.Destroy runs.
      this.ActiveProductsAndServicesViewModel?.Destroy();
      this.ExpiredProductsAndServicesViewModel?.Destroy();
      base.Destroy();
    }
  }
}
