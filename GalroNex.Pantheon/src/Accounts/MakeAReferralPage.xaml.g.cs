#pragma warning disable 1591

namespace GalroNex.Pantheon.Accounts {
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Accounts\\MakeAReferralPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public sealed partial class MakeAReferralPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.MakeAReferralPageViewModel> {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.MakeAReferralPageViewModel> root;
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MakeAReferralPage));
            root = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.MakeAReferralPageViewModel>>(this, "root");
        }
    }
}

#pragma warning restore 1591
