/*
 * Builds the list item template for per-hour delivery services on the add-service page. Each
 * created item binds its name, price, total and apply-to-all flag to its own data object. Its
 * commands, the apply-to-all visibility and the picker limit are bound through AddServiceRoot to
 * the page's view model, so every item shares them.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlFilePath("Search/AddService/AddServicePage.xaml")]
    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        #region - Constructors -

        public AddServicePage() : base()
        {
            // Loads the page's XAML. AddServiceRoot is read each time the template makes an item,
            // so it must be set before any item is created.
            InitializeComponent();
        }

        #endregion

        #region - Templates -

        private DataTemplate CreatePerHourDeliveryTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new PerHourDeliveryItemTemplate();

                // Each item gets its own name scope and registers itself under "item", so names
                // inside one item do not clash with other items. StyleId is set to "item" only
                // when empty.
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(item, nameScope);
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("item", item);
                if (item.StyleId == null)
                {
                    item.StyleId = "item";
                }

                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty, new Binding("ApplyToAllSlots"));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: AddServiceRoot));
                // "." passes the item's own data object, so the shared command can tell which
                // service was chosen.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty, new Binding("."));
                item.SetBinding(PerHourDeliveryItemTemplate.EndTimePickerCommandProperty, new Binding("BindingContext.EndTimePickerCommand", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty, new Binding("BindingContext.IsApplyToAllSlotsVisible", source: AddServiceRoot));
                // The picker's maximum follows the booking capacity held by the view model.
                item.SetBinding(BaseDeliveryItemTemplate.MaxPickerValueProperty, new Binding("BindingContext.Booking.Capacity", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty, new Binding("BindingContext.RemoveServiceCommand", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty, new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty, new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(PerHourDeliveryItemTemplate.StartTimePickerCommandProperty, new Binding("BindingContext.StartTimePickerCommand", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty, new Binding("TotalPrice"));

                return item;
            });
        }

        #endregion
    }
}
