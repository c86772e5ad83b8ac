/*
 * Chooses the suggestion row template: a NearMe entry gets its own template, and every other item,
 * including null, gets the API search suggestion template.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class ApiSearchSuggestionsSelector : DataTemplateSelector
    {
        public DataTemplate NearMeTemplate { get; set; }
        public DataTemplate ApiSuggestionsSearchTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is NearMe)
            {
                return NearMeTemplate;
            }
            
            return ApiSuggestionsSearchTemplate;
        }
    }
}
