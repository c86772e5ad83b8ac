using System.CodeDom.Compiler;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlFilePath("Accounts\\ProductsAndServices\\OrderServicesPage.xaml")]
    public partial class OrderServicesPage
        : BaseContentPage<OrderServicesViewModel>
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private BaseContentPage<OrderServicesViewModel> orderServices;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Common.Components.ExpandableLayout yourDetailsExpandable;

        public OrderServicesPage()
        {
            InitializeComponent();
        }
    }
}
