/*
 * A full-page popup that builds its XAML-defined layout when constructed and exposes a settable
 * InvoicePreferencesTooltipPageViewModel through IPopupView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    public sealed partial class InvoicePreferencesTooltipPage : BaseFullPagePopupPage, IPopupView<InvoicePreferencesTooltipPageViewModel>
    {
        #region Constructor

        public InvoicePreferencesTooltipPage()
        {
            // Builds the controls declared in the paired XAML, so they exist only after this call.
            InitializeComponent();
        }

        #endregion

        #region View Model
        /// <summary>
        /// Assigning this does not set BindingContext.
        /// </summary>
        public InvoicePreferencesTooltipPageViewModel ViewModel { get; set; }
        #endregion
    }
}
