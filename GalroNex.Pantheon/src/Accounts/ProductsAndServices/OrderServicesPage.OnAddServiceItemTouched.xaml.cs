using System;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Accounts.Dashboard;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    /// <summary>
    /// The order services page class.
    /// </summary>
    public partial class OrderServicesPage : BaseContentPage<OrderServicesViewModel>
    {
        /// <summary>
        /// Called when the add service item touched.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OnAddServiceItemTouched(object sender, EventArgs e)
        {
            // Reveals both the service tabs and the tab view so the service choices appear
            // together; the handler only sets visibility, so tapping again leaves the same state.
            ServiceTabLayout.IsVisible = true;

            TabView.IsVisible = true;

            // Hides the header once the tabs show, swapping it out for the tabs.
            ServiceHeaderGrid.IsVisible = false;
        }
    }
}
