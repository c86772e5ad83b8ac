/*
 * Loads the page's XAML at runtime and then stores the element named "root", typed as the page's
 * view-model base page, in a field, so that code can use it after loading.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Accounts\\ProductsAndServices\\BusinessContinuityPage.xaml")]
    public sealed partial class BusinessContinuityPage :
        Common.Pages.BaseContentPage<Core.ViewModels.Accounts.ProductsAndServices.BusinessContinuityPageViewModel>
    {
        private void __InitComponentRuntime()
        {
            // This must run before the lookup below, because it builds the visual tree and
            // registers its names.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.BusinessContinuityPage));
            root = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.BusinessContinuityPageViewModel>>((global::Xamarin.Forms.Element)this, "root");
        }
    }
}
