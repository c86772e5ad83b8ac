/*
 * Turns taps on the home page's sections into navigation. Item handlers check the tapped element's
 * type, call PopToRoot(false), select a position with Switch and then push a page built from that
 * element. They do nothing when the type does not match. View-more handlers first try a navigation
 * item exposed by the bound view model; otherwise they pop and switch without pushing anything.
 * ScrollToTop forwards the request to the six section controls.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Configuration.Contracts;
using GalroNex.Pantheon.Controls.DataTemplates;
using GalroNex.Pantheon.Controls.DataTemplates.Community;
using GalroNex.Pantheon.Controls.Layouts;
using GalroNex.Pantheon.Controls.Marker;
using GalroNex.Pantheon.Core.Contracts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Sql;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Models.Community.Popular;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Collections;
using GalroNex.Pantheon.Util;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        #region Products

        /// <summary>
        /// Pops to the root without animation before switching and pushing, so the product list
        /// lands on a reset stack instead of on top of whatever page was open. It ignores a tapped
        /// ProductView with no category and any element that is not a ProductView.
        /// </summary>
        private async void ProductList_OnItemTapped(object sender, ElementEventArgs e)
        {
            if (e.Element is ProductView productView)
            {
                if (productView.Category != null)
                {
                    await Presenter.PopToRoot(false);
                    await Presenter.Switch(0);
                    await Presenter.Push(Products.ProductList.Create(productView.Category));
                }
            }
        }

        /// <summary>
        /// Does nothing when the binding context is null. When BrowseProduct is not a
        /// BrowseProductNavigationItem, the user is only returned to the root at index 0, and no
        /// page is pushed.
        /// </summary>
        private async void ProductList_OnViewMoreTapped(object sender, EventArgs e)
        {
            if (BindingContext != null)
            {
                if (BindingContext.BrowseProduct is BrowseProductNavigationItem item)
                {
                    await item.Navigate();
                }
                else
                {
                    await Presenter.PopToRoot(false);
                    await Presenter.Switch(0);
                }
            }
        }

        #endregion

        #region Benefits

        /// <summary>
        /// Only BenefitsVendor elements navigate. The pop, switch to index 2 and push sequence is
        /// the same in all three benefits item handlers.
        /// </summary>
        private async void BenefitsForYou_OnItemTapped(object sender, ElementEventArgs e)
        {
            if (e.Element is BenefitsVendor vendor)
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(2);
                await Presenter.Push(Benefits.Vendors.VendorDetail.Create(vendor));
            }
        }

        private async void BenefitsRandom_OnItemTapped(object sender, ElementEventArgs e)
        {
            if (e.Element is BenefitsVendor vendor)
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(2);
                await Presenter.Push(Benefits.Vendors.VendorDetail.Create(vendor));
            }
        }

        private async void BenefitsList_OnItemTapped(object sender, ElementEventArgs e)
        {
            if (e.Element is BenefitsVendor vendor)
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(2);
                await Presenter.Push(Benefits.Vendors.VendorDetail.Create(vendor));
            }
        }

        /// <summary>
        /// Prefers the view model's BrowseVendor navigation item. Without one, it ends at the root
        /// at index 2 with nothing pushed.
        /// </summary>
        private async void BenefitsList_OnViewMoreTapped(object sender, EventArgs e)
        {
            if (BindingContext.BrowseVendor is BrowseVendorNavigationItem item)
            {
                await item.Navigate();
            }
            else
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(2);
            }
        }

        #endregion

        #region Rewards

        /// <summary>
        /// Calls Switch with 3 and then 0 before pushing the perk detail. That detail is built from
        /// both the view's content and its share link.
        /// </summary>
        private async void Rewards_OnItemTapped(object sender, ElementEventArgs e)
        {
            if(e.Element is PerkView view)
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(3);
                await Presenter.Switch(0);
                await Presenter.Push(Rewards.Perks.PerkDetail.Create(view.Content, view.ShareLink));
            }
        }

        /// <summary>
        /// Falls back to the root at index 3 when BrowsePerk is not a BrowsePerkNavigationItem.
        /// </summary>
        private async void Rewards_OnViewMoreTapped(object sender, EventArgs e)
        {
            if (BindingContext.BrowsePerk is BrowsePerkNavigationItem item)
            {
                await item.Navigate();
            }
            else
            {
                await Presenter.PopToRoot(false);
                await Presenter.Switch(3);
            }
        }

        #endregion

        #region Items

        /// <summary>
        /// Matches the tapped element against the cases in order. An element of any other type
        /// matches no case and the tap is ignored.
        /// </summary>
        private async void Items_OnItemTapped(object sender, ElementEventArgs e)
        {
            switch (e.Element)
            {
                case ActivityEvent actEvt:


                    // Issues Switch(1) twice in sequence before pushing the event detail.
                    await Presenter.PopToRoot(false);
                    await Presenter.Switch(1);
                    await Presenter.Switch(1);
                    await Presenter.Push(Community.Timeline.EventDetail.Create(actEvt));


                    break;

                case Product product:

                    // Looks up the cached category whose Name equals the product's category text.
                    // If the cache returns null or nothing matches, category stays null and the
                    // tap does nothing.
                    var category = CacheService.GetCategories()?.FirstOrDefault(x => x.Name == product.Category);

                    // Requires a positive Id. For example, a matched category with Id 0 skips
                    // navigation entirely.
                    if (category?.Id != null && category.Id > 0)
                    {
                        await Presenter.PopToRoot(false);
                        await Presenter.Switch(0);
                        await Presenter.Push(Products.ProductList.Create(category));
                        // Pushes the product detail one second after the category list push
                        // completes, so the detail page sits above that list on the stack.
                        await Task.Delay(1000);
                        await Presenter.Push(Products.ProductDetail.Create(product));

                    }

                    break;

                // Uses the fully qualified benefits Vendor type and navigates the same way as the
                // benefits section taps, at index 2.
                case Models.Models.Benefits.Vendor vendor:

                    await Presenter.PopToRoot(false);
                    await Presenter.Switch(2);
                    await Presenter.Push(Benefits.Vendors.VendorDetail.Create(vendor));

                    break;

                // Builds the perk detail from the Perk alone, with no share link, unlike
                // Rewards_OnItemTapped.
                case Perk perk:

                    await Presenter.PopToRoot(false);
                    await Presenter.Switch(3);
                    await Presenter.Switch(0);
                    await Presenter.Push(Rewards.Perks.PerkDetail.Create(perk));

                    break;
            }
        }

        #endregion

        #region IScrollToTopAware

        /// <summary>
        /// Propagate scroll notification to all child elements
        /// </summary>
        public void ScrollToTop()
        {
            ProductList.ScrollToTop();
            BenefitsForYou.ScrollToTop();
            BenefitsList.ScrollToTop();
            BenefitsRandom.ScrollToTop();
            Rewards.ScrollToTop();
            Items.ScrollToTop();
        }

        #endregion


    }
}
