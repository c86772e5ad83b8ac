/*
 * Builds the invoice preferences tooltip popup page's visual tree at runtime by loading the XAML
 * markup associated with the page's type into the current instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    public sealed partial class InvoicePreferencesTooltipPage : BaseFullPagePopupPage, GalroNex.Pantheon.Core.Navigation.IPopupView<InvoicePreferencesTooltipPageViewModel>
    {
        /// <summary>
        /// Loads the XAML layout of the InvoicePreferencesTooltipPage at runtime.
        /// </summary>
        private void __InitComponentRuntime()
        {
            // LoadFromXaml uses the type passed here to locate the page's XAML, then applies that
            // markup to this instance, creating its elements and setting its properties.
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::GalroNex.Pantheon.Accounts.InvoicePreferences.InvoicePreferencesTooltipPage));
        }

    } // partial class InvoicePreferencesTooltipPage
} // namespace GalroNex.Pantheon.Accounts.InvoicePreferences
