/*
 * Builds the row template for a list of multiple-delivery items on the add-service page. Each row
 * shows values from its own item, while commands and the apply-to-all visibility come from the
 * page's view model.
 */
using DryIoc;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        private DataTemplate CreateMultipleDeliveryTemplate()
        {
            // The factory runs once per row, so each row gets its own template instance and
            // bindings.
            return new DataTemplate(() =>
            {
                var item = new MultipleDeliveryItemTemplate();
                item.StyleId = "item";

                // With source set to the page, the path goes through the page's BindingContext, so
                // the command comes from the page's view model rather than the row's item.
                item.SetBinding(MultipleDeliveryItemTemplate.AddServingCommandProperty,
                    new Binding("BindingContext.AddMoreServingsCommand", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty,
                    new Binding("ApplyToAllSlots"));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty,
                    new Binding("BindingContext.SelectServiceCommand", source: this));
                // The "." path passes the whole row item, so the select command knows which row
                // was tapped.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty,
                    new Binding("."));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty,
                    new Binding("BindingContext.IsApplyToAllSlotsVisible", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty,
                    new Binding("BindingContext.RemoveServiceCommand", source: this));
                // Bindings without a source resolve against the row's own item.
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty,
                    new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty,
                    new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(BaseDeliveryItemTemplate.TimePickerCommandProperty,
                    new Binding("BindingContext.TimePickerCommand", source: this));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty,
                    new Binding("TotalPrice"));

                return item;
            });
        }
    }
}
