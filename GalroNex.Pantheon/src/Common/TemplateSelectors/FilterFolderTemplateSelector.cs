/*
 * Renders CheckboxFilter items with the checkbox template, and every other item, including null,
 * with the navigation row template.
 */
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class FilterFolderTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NavigationItemTemplate { get; set; }
        public DataTemplate CheckboxItemTemplate { get; set; }


        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is CheckboxFilter)
            {
                return CheckboxItemTemplate;
            }

            return NavigationItemTemplate;
        }
    }
}
