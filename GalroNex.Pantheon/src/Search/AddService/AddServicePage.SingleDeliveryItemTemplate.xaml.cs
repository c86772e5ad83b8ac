/*
 * Builds the data template that turns each single-delivery entry into a SingleDeliveryItemTemplate
 * view. Per-entry values such as name, unit price, total and the apply-to-all flag bind to the
 * entry itself. Commands, picker maximum and apply-to-all visibility bind through the page element
 * named "AddServiceRoot" to its view model, so every item shares the page's commands.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService
{
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        private DataTemplate CreateSingleDeliveryItemTemplate()
        {
            // The factory runs once per created item, so each one gets its own view and its own
            // set of bindings.
            return new DataTemplate(() =>
            {
                var root = FindByName("AddServiceRoot");
                var item = new SingleDeliveryItemTemplate();
                // A StyleId that is already set is kept.
                if (item.StyleId == null)
                {
                    item.StyleId = "item";
                }

                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty, new Binding("ApplyToAllSlots"));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: root));
                // "." passes the whole entry, so the select command receives the entry itself.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty, new Binding("."));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty, new Binding("BindingContext.IsApplyToAllSlotsVisible", source: root));
                // The picker's maximum follows the booking's capacity.
                item.SetBinding(BaseDeliveryItemTemplate.MaxPickerValueProperty, new Binding("BindingContext.Booking.Capacity", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty, new Binding("BindingContext.RemoveServiceCommand", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty, new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty, new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(BaseDeliveryItemTemplate.TimePickerCommandProperty, new Binding("BindingContext.TimePickerCommand", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty, new Binding("TotalPrice"));

                return item;
            });
        }
    }
}
