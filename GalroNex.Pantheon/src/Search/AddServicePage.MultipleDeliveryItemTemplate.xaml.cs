/*
 * Builds the row template for a list of services that allow multiple deliveries. Each row's name,
 * formatted unit price, total price and apply-to-all flag bind to that row's own item. Its
 * commands and the apply-to-all visibility flag bind through the element named AddServiceRoot to
 * that element's binding context, since a row's context is its item rather than the page view
 * model.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;

namespace GalroNex.Pantheon.Search
{
    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        private DataTemplate CreateMultipleDeliveryItemTemplate()
        {
            // The factory runs for each row the list creates, so every row gets its own control
            // and its own set of bindings.
            return new DataTemplate(() =>
            {
                // The named element is looked up when a row is built, not when the template is
                // created.
                var root = FindByName("AddServiceRoot");
                var item = new MultipleDeliveryItemTemplate { StyleId = "item" };

                item.SetBinding(MultipleDeliveryItemTemplate.AddServingCommandProperty,
                    new Binding("BindingContext.AddMoreServingsCommand", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty,
                    new Binding("ApplyToAllSlots"));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty,
                    new Binding("BindingContext.SelectServiceCommand", source: root));
                // Passing the whole item lets one shared SelectServiceCommand tell which row's
                // service was chosen.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty,
                    new Binding("."));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty,
                    new Binding("BindingContext.IsApplyToAllSlotsVisible", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty,
                    new Binding("BindingContext.RemoveServiceCommand", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty,
                    new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty,
                    new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(BaseDeliveryItemTemplate.TimePickerCommandProperty,
                    new Binding("BindingContext.TimePickerCommand", source: root));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty,
                    new Binding("TotalPrice"));

                return item;
            });
        }
    }
}
