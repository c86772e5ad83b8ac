using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search.AddService
{
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        public AddServicePage()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            this.InitializeComponent();

            // The XAML's other three templates give way to the bound ones built in code
            // (AddServicePage.MultipleDeliveryTemplate.cs, .SingleDeliveryItemTemplate, .PerHourDeliveryItemTemplate).
            var selector = (ServiceDataTemplateSelector)Resources["ServiceDataTemplateSelector"];
            selector.SingleDeliveryItemTemplate = CreateSingleDeliveryItemTemplate();
            selector.PerHourDeliveryItemTemplate = CreatePerHourDeliveryItemTemplate();
            selector.MultipleDeliveryItemTemplate = CreateMultipleDeliveryTemplate();
        }
    }
}
