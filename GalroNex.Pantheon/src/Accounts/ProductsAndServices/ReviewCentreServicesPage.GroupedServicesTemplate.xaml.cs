using GalroNex.Pantheon.Common.Pages;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlFilePath("Accounts\\ProductsAndServices\\ReviewCentreServicesPage.xaml")]
    public sealed partial class ReviewCentreServicesPage : BaseContentPage<ReviewCentreServicesPageViewModel>
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private BaseContentPage<ReviewCentreServicesPageViewModel> root;

        private void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(ReviewCentreServicesPage));
            root = this.FindByName<BaseContentPage<ReviewCentreServicesPageViewModel>>("root");
        }

        private DataTemplate CreateGroupedServicesTemplate()
        {
            return new DataTemplate(() =>
            {
                var template = new GroupedServicesItemView();
                template.SetBinding(GroupedServicesItemView.ItemsListProperty, new Binding("BindingContext.Services", source: this));
                return template;
            });
        }
    }
}
