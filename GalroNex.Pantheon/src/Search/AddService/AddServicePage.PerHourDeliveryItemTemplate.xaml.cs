/*
 * Builds the template for per-hour delivery service rows on the add-service page. It mixes
 * bindings to each row's own data with bindings back to the page's view model for commands and
 * shared settings.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;

namespace GalroNex.Pantheon.Search.AddService
{
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        private DataTemplate CreatePerHourDeliveryItemTemplate()
        {
            // The factory lambda runs for each templated item, so every row gets its own control
            // and its own set of bindings.
            return new DataTemplate(() =>
            {
                var item = new PerHourDeliveryItemTemplate
                {
                    StyleId = "item"
                };

                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty, new Binding("ApplyToAllSlots"));
                // Bindings with source: this resolve through the page's BindingContext, because
                // the row's own BindingContext is the item rather than the view model.
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: this));
                // The path "." passes the whole item as the command parameter, so the shared
                // select command knows which service it acts on.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty, new Binding("."));
                item.SetBinding(PerHourDeliveryItemTemplate.EndTimePickerCommandProperty, new Binding("BindingContext.EndTimePickerCommand", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty, new Binding("BindingContext.IsApplyToAllSlotsVisible", source: this));
                // The picker maximum follows the booking's capacity on the view model.
                item.SetBinding(BaseDeliveryItemTemplate.MaxPickerValueProperty, new Binding("BindingContext.Booking.Capacity", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty, new Binding("BindingContext.RemoveServiceCommand", source: this));
                // Bindings without an explicit source, like this one, read from the row's item.
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty, new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty, new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(PerHourDeliveryItemTemplate.StartTimePickerCommandProperty, new Binding("BindingContext.StartTimePickerCommand", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty, new Binding("TotalPrice"));

                return item;
            });
        }
    }
}
