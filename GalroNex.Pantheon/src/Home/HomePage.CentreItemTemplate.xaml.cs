/*
 * Builds the data template that draws each centre item on the home page, binding the item's own
 * fields to its model while sending its tap and favourite commands to the page's view model.
 */
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        private DataTemplate CreateCentreItemTemplate()
        {
            // Xamarin.Forms calls this factory each time it needs a new item view, so each view
            // gets its own template instance and bindings.
            return new DataTemplate(() =>
            {
                var centreItem = new CentreItemTemplate();

                // These nameof paths resolve against each item's binding context, so they assume
                // that context has CentreItemModel's property names.
                centreItem.SetBinding(CentreItemTemplate.NameProperty, nameof(CentreItemModel.Name));
                centreItem.SetValue(Layout.PaddingProperty, new Thickness(16d, 8d));
                centreItem.SetBinding(CentreItemTemplate.AddressProperty, nameof(CentreItemModel.Address));
                centreItem.SetValue(Element.AutomationIdProperty, "CentreView");
                centreItem.SetBinding(CentreItemTemplate.BrandProperty, nameof(CentreItemModel.Brand));
                centreItem.SetBinding(CentreItemTemplate.BrandLogoProperty, nameof(CentreItemModel.BrandLogo));
                // The binding uses the page as its source, so the path reaches the page's
                // BindingContext rather than the item's model, and every item shares this one
                // command.
                centreItem.SetBinding(
                    CentreItemTemplate.ChangeFavoriteStatusCommandProperty,
                    new Binding("BindingContext.ChangeFavoriteStatusCommand", source: this));
                centreItem.SetValue(CentreItemTemplate.HasFixedSizeProperty, false);
                centreItem.SetBinding(CentreItemTemplate.ImageProperty, nameof(CentreItemModel.Image));
                centreItem.SetBinding(CentreItemTemplate.IsFavouriteProperty, nameof(CentreItemModel.IsFavourite));
                centreItem.SetBinding(CentreItemTemplate.IsHomeLocationProperty, nameof(CentreItemModel.IsHomeLocation));
                centreItem.SetValue(CentreItemTemplate.PeekAreaPaddingProperty, 32);
                centreItem.SetValue(CentreItemTemplate.ShowFavouriteProperty, true);
                // Like the favourite command, this binds through the page, so a tap on any item
                // invokes the view model's OpenDetailsCommand.
                centreItem.SetBinding(
                    CentreItemTemplate.TapCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", source: this));

                return centreItem;
            });
        }
    }
}
