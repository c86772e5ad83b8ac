/*
 * Builds the data template used for single-delivery entries on the add-service page. Each time the
 * template is realized, a new item view is created and bound in two ways: its descriptive values
 * come from the entry it displays, while its commands and limits come from the page view model,
 * reached through the element named "AddServiceRoot".
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        private DataTemplate CreateSingleDeliveryItemTemplate()
        {
            // The factory runs once per realized entry, so each entry gets its own view and
            // bindings.
            return new DataTemplate(() =>
            {
                var item = new SingleDeliveryItemTemplate();
                // Only fills in StyleId when none is set, keeping any identifier the item view
                // already assigned.
                if (item.StyleId == null)
                {
                    item.StyleId = "item";
                }

                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty, new Binding("ApplyToAllSlots"));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: FindByName("AddServiceRoot")));
                // Binding to "." passes the whole entry as the command parameter.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty, new Binding("."));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty, new Binding("BindingContext.IsApplyToAllSlotsVisible", source: FindByName("AddServiceRoot")));
                // The picker's upper limit follows the booking's capacity.
                item.SetBinding(BaseDeliveryItemTemplate.MaxPickerValueProperty, new Binding("BindingContext.Booking.Capacity", source: FindByName("AddServiceRoot")));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty, new Binding("BindingContext.RemoveServiceCommand", source: FindByName("AddServiceRoot")));
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty, new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty, new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(BaseDeliveryItemTemplate.TimePickerCommandProperty, new Binding("BindingContext.TimePickerCommand", source: FindByName("AddServiceRoot")));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty, new Binding("TotalPrice"));

                return item;
            });
        }
    }
}
