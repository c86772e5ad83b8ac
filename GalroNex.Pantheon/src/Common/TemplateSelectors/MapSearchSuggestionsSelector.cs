/*
 * Always returns the single map suggestion template, whatever the item or container, so every
 * suggestion row uses the same layout.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class MapSearchSuggestionsSelector : DataTemplateSelector
    {
        public DataTemplate MapSuggestionsSearchTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return MapSuggestionsSearchTemplate;
        }
    }
}
