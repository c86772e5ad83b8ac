/*
 * Selects the call log row template from the page's view model rather than from the row item, so
 * every row in one list gets the same template.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class CallAnsweringReportTemplateSelector : DataTemplateSelector
    {
        public DataTemplate StandardCallLogItemTemplate { get; set; }
        public DataTemplate PremiumCallLogItemTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The premium template is used only for a report page view model in premium
            // configuration; any other binding context falls back to standard.
            if (container.BindingContext is CallAnsweringReportPageViewModel reportPageViewModel && reportPageViewModel.IsPremiumServiceConfigurationType)
            {
                return PremiumCallLogItemTemplate;
            }
            
            return StandardCallLogItemTemplate;
        }
    }
}
