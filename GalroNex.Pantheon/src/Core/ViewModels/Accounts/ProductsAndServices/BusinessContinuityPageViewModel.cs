/*
 * Backs the business continuity page by keeping the UI content passed to its constructor as a
 * bindable property. It also turns a chosen product plan into a ProductPlanSelectedMessage sent
 * through MessagingCenter. Its own list loading adds no items.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Managers.Ui;
using GalroNex.Pantheon.Core.Messenger.Messages.Products;
using GalroNex.Pantheon.Core.WebApiClient;
using GalroNex.Pantheon.Diagnostics.Loggers.Crashes.Implementations;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public class BusinessContinuityPageViewModel : BaseListViewModel<ProductPlan>
    {
        private BusinessContinuityUiContent _businessContinuityContent;

        public BusinessContinuityPageViewModel(
            IUiDependencyManager appDependencyManager, 
            IProductsWebApiClient productsWebApiClient,
            BusinessContinuityUiContent businessContinuityContent, 
            IAppCrashesLogger appCrashesLogger) : base(appDependencyManager)
        {
            _businessContinuityContent = businessContinuityContent;
        }

        public BusinessContinuityUiContent BusinessContinuityContent
        {
            get => _businessContinuityContent;
            set => SetProperty(ref _businessContinuityContent, value);
        }

        /// <summary>
        /// Adds no items and finishes after a one-millisecond delay.
        /// </summary>
        protected override Task LoadListItems() => Task.Delay(1);

        protected override Task OnItemSelectedAsync(ProductPlan item)
        {
            // The message object is both the sender and the payload, and the tag is the message
            // name. So a subscriber receives it only if it subscribes with
            // ProductPlanSelectedMessage as the sender type and ProductPlanSelectedTag as the
            // name.
            MessagingCenter.Send(new ProductPlanSelectedMessage(item), ProductPlanSelectedMessage.ProductPlanSelectedTag);

            // Returns a short delay rather than awaiting any work, so the caller continues almost
            // at once.
            return Task.Delay(1);
        }
    }
}
