/*
 * Fills the page's header and two plan rows with names and promo texts from the view model's
 * business continuity entry, then hands off to the base page's subscription step.
 */
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        public BusinessContinuityPage()
        {
            InitializeComponent();
        }
        
        protected override Task PerformSubscriptions()
        {
            var vm = ViewModel.ProductsAndServices.BusinessContinuity;
            Content.Title = vm.Name;
            Content.Sub = vm.Value.Content.PromoText;
            NormalPlan.Title = vm.Value.Name;
            NormalPlan.Sub = vm.Value.Content.PromoText;
            // Options must hold at least one entry, because First() throws on an empty sequence;
            // the first option fills the elite row.
            ElitePlan.Title = vm.Value.Options.First().Name;
            ElitePlan.Sub = vm.Value.Options.First().Content.PromoText;

            return base.PerformSubscriptions();
        }
    }
}
