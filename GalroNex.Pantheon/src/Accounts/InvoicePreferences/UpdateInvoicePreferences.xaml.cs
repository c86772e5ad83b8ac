/*
 * Code half of a Xamarin.Forms page whose XAML is compiled at build time; construction only loads
 * that markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UpdateInvoicePreferencesPage
    {
        public UpdateInvoicePreferencesPage()
        {
            // Builds the controls declared in the paired XAML; without this call the page stays
            // empty.
            InitializeComponent();
        }
    }
}
