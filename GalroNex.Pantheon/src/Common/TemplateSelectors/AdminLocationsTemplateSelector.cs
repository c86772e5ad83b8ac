/*
 * Picks the row template for an admin permission list bound through BindableLayout. The choice
 * depends on how many company groups the parent layout holds and whether the current group has a
 * company header.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Team;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class AdminLocationsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LocationsTemplate { get; set; }
        public DataTemplate SingleCompanyTemplate { get; set; }
        public DataTemplate MultipleCompaniesTemplate { get; set; }


        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemsSource =
                BindableLayout.GetItemsSource(container) as
                    ObservableCollection<GroupedObservableCollection<CompanySection, AdminPermissionModel>>;
            // A source that is missing, of another type, or holding zero or several groups (two
            // companies, for example) gets the multiple-companies template.
            if (itemsSource == null || itemsSource.Count != 1)
            {
                return MultipleCompaniesTemplate;
            }

            var groupedCollection = item as GroupedObservableCollection<CompanySection, AdminPermissionModel>;
            // With exactly one group, a null GroupItem means there is no company section, so only
            // locations are shown. Any other item, including a non-group one, gets the
            // single-company template.
            if (groupedCollection != null && groupedCollection.GroupItem == null)
            {
                return LocationsTemplate;
            }

            return SingleCompanyTemplate;
        }
    }
}
