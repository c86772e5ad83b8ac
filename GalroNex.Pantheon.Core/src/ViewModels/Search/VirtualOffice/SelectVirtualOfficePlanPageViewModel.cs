/*
 * View model for a page that lists the virtual office plans of a centre and lets the user pick one
 * pricing option before continuing. On forward navigation it reads the centre, extension flag and
 * date from the navigation parameters. It then fetches the centre's plans, keeps those with
 * pricing, may preselect one, formats the price texts and publishes the result as Items. Continue
 * is enabled only while the stored plan has a selected pricing entry, and it passes plan, centre,
 * flag and date on to the configuration page. Two further commands open the billing-rules popup
 * and the plan comparison popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class SelectVirtualOfficePlanPageViewModel : BaseListViewModel<ProductPlan>
    {
        private readonly IProductsRemoteService _productsRemoteService;
        private ProductPlan _selectedPlan;
        private Centre _centre;
        /// <summary>
        /// Passed on unchanged, and when true it also makes Continue drop this page from the stack.
        /// </summary>
        private bool _fromExtension;
        private DateTime _selectedDate;

        public SelectVirtualOfficePlanPageViewModel(
            IProductsRemoteService productsRemoteService,
            IBaseService baseService,
            IKeyboardService keyboardService = default)
            : base(baseService, keyboardService)
        {
            _productsRemoteService = productsRemoteService;

            ContinueCommand = new CustomAsyncCommand(ExecuteContinueCommandAsync, () => CanExecuteContinueCommand);
            HowPricingAndBillingWorksCommand = new CustomAsyncCommand(OpenBillingAndExtraRulesAsync);
            ComparePlansCommand = new CustomAsyncCommand(ExecuteComparePlansCommandAsync);
            PriceSelectedCommand = new Command<ProductPlanPricing>(ExecutePriceSelectedCommand);
            PriceRadioButtonStateChangedCommand = new Command<ProductPlan>(ExecutePriceStateChangedCommand);
        }

        public IAsyncCommand ContinueCommand { get; }

        public IAsyncCommand HowPricingAndBillingWorksCommand { get; }

        public IAsyncCommand ComparePlansCommand { get; }

        public ICommand PriceSelectedCommand { get; }

        public ICommand PriceRadioButtonStateChangedCommand { get; }

        /// <summary>
        /// Reads the field rather than the property, so a plan stored by the state-changed command
        /// also counts; changing a pricing flag does not re-evaluate this until
        /// RaiseCanExecuteChanged is called.
        /// </summary>
        public bool CanExecuteContinueCommand =>
            _selectedPlan?.Pricing != null &&
            _selectedPlan.Pricing.Any(x => x.IsSelected);

        public ProductPlan SelectedPlan
        {
            get => _selectedPlan;
            set => SetProperty(ref _selectedPlan, value);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning to this page keeps the existing Items and selection instead of fetching
            // the plans again.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            navigationParameters.TryGetValue(NavigationParameterKey.Centre, out _centre);

            navigationParameters.TryGetValue(NavigationParameterKey.FromExtension, out _fromExtension);

            navigationParameters.TryGetValue(NavigationParameterKey.SelectedDate, out _selectedDate);
            
            ShowLoader();

            // The response's Data may be null, hence the null-conditional read of Plans below.
            var productPlansResponse = await ProcessRequest(async () =>
                await _productsRemoteService.GetAvailablePlans(_centre.CentreNumber, ProductType.VirtualOffice, cancellationToken: cancellationToken));

            var plans = productPlansResponse.Data?.Plans;

            // On failure or an empty list, Items is left as it was and only the loader is hidden.
            if (productPlansResponse.IsSuccessful && !plans.IsNullOrEmpty())
            {
                // Plans without pricing are dropped because the user could not select any price on
                // them.
                var productVirtualOfficePlans = plans.Where(x => !x.Pricing.IsNullOrEmpty()).ToList();

                // Exactly one plan with exactly one price is chosen for the user, so Continue is
                // enabled at once; one plan with two prices falls through to the else branch.
                if (productVirtualOfficePlans.Count == 1 && productVirtualOfficePlans.First().Pricing.Count == 1)
                {
                    productVirtualOfficePlans.First().Pricing.First().IsSelected = true;

                    SelectedPlan = productVirtualOfficePlans.First();

                    ContinueCommand.RaiseCanExecuteChanged();
                }
                else
                {
                    // Otherwise, a plan handed in by the previous page is restored, matched by
                    // ProductVariantId rather than by reference.
                    navigationParameters.TryGetValue(NavigationParameterKey.SelectedPlan, out ProductPlan selectedPlan);

                    if (selectedPlan != null)
                    {
                        SelectedPlan = productVirtualOfficePlans.Find(x => x.ProductVariantId == selectedPlan.ProductVariantId);
                            
                        if (SelectedPlan != null)
                        {
                            // The first pricing entry is marked, whichever entry was chosen
                            // before; if Find matched nothing, SelectedPlan stays null and
                            // Continue stays disabled.
                            SelectedPlan.Pricing.First().IsSelected = true;

                            ContinueCommand.RaiseCanExecuteChanged();
                        }
                    }
                }

                // Runs before Items is assigned, so the bound list receives the already formatted
                // texts.
                ApplyLocalTranslations(ref productVirtualOfficePlans);

                Items = new ObservableRangeCollection<ProductPlan>(productVirtualOfficePlans);
            }

            HideLoader();
        }

        private void ApplyLocalTranslations(ref List<ProductPlan> productVirtualOfficePlans)
        {
            foreach (var productPlanPricing in productVirtualOfficePlans.SelectMany(x => x.Pricing))
            {
                productPlanPricing.Price.AmountExTaxFormatted =
                    productPlanPricing.Price.AmountExTax.ToPriceFormat(productPlanPricing.Price.Currency);

                // The template's positional "{0}" is rewritten to a placeholder named after
                // LocalizationKeys.PriceFormatted, which Interpolate then fills with the formatted
                // price.
                productPlanPricing.PriceText =
                    Translator[LocalizationKeys.VirtualOfficeSelectPlanSecondaryTitle]
                        .Replace("{0}", "{" + LocalizationKeys.PriceFormatted + "}")
                        .Interpolate(new Dictionary<string, string>
                        {
                            [LocalizationKeys.PriceFormatted] = productPlanPricing.Price.AmountExTaxFormatted
                        });
            }
        }

        private async Task ExecuteContinueCommandAsync()
        {
            var parameters = new NavigationParameters
            {
                { NavigationParameterKey.SelectedPlan, SelectedPlan },
                { NavigationParameterKey.Centre, _centre },
                { NavigationParameterKey.FromExtension, _fromExtension },
                { NavigationParameterKey.SelectedDate, _selectedDate }
            };

            // Taking this page off the stack first means going back from the configuration page
            // skips it.
            if (_fromExtension)
            {
                NavigationService.RemoveCurrentFromStack();
            }

            await NavigationService.NavigateAsync<ConfigureVirtualOfficePageViewModel>(parameters);
        }

        private async Task OpenBillingAndExtraRulesAsync()
        {
            await PopupService.ShowPopup<HowPricingAndBillingWorksPopupViewModel>(new NavigationParameters());
        }

        private async Task ExecuteComparePlansCommandAsync()
        {
            // Compares every listed plan by variant id, not just the selected one.
            var parameters = new NavigationParameters()
            {
                {
                    NavigationParameterKey.ProductIds,
                    Items.Select(x => x.ProductVariantId).ToList()
                },
                { NavigationParameterKey.ProductType, ProductType.VirtualOffice },
                { NavigationParameterKey.CountryCode, _centre.Address.CountryIsoCode }
            };

            await PopupService.ShowPopup<CompareProductsPopupViewModel>(parameters);
        }

        private void ExecutePriceSelectedCommand(ProductPlanPricing productPlanPricing)
        {
            // Only sets the flag: other entries are not cleared and Continue is not re-evaluated
            // here.
            productPlanPricing.IsSelected = true;
        }

        private void ExecutePriceStateChangedCommand(ProductPlan productPlan)
        {
            // Assigns the field directly, bypassing SetProperty, so no change notification is
            // raised for SelectedPlan.
            _selectedPlan = productPlan;

            ContinueCommand.RaiseCanExecuteChanged();
        }
    }
}
