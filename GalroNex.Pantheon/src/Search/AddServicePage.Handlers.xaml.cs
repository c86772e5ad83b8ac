/*
 * Connects the add-service page's carousel and delivery item templates to its view model. When the
 * page appears, it gives the view model's carousel four delivery layouts in a fixed order and then
 * awaits the view model's initialization. Each item-template handler selects a carousel child by
 * its position in that list. When the page disappears, the item-context dispose command runs
 * before the base handler.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Items.ExtraService;
using GalroNex.Pantheon.Search.AddService.ItemTemplates;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    using Application = Xamarin.Forms.Application;

    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        /// <summary>
        /// Set in OnAppearing, so the handlers below depend on OnAppearing having run first.
        /// </summary>
        private AddServicePageViewModel addServicePageViewModel;

        /// <summary>
        /// The page typed as its base class, used as a binding source so template bindings reach
        /// the page's BindingContext instead of the item's.
        /// </summary>
        private BaseContentPage<AddServicePageViewModel> AddServiceRoot => this;

        protected override async void OnAppearing()
        {
            // BindingContext must be an AddServicePageViewModel here, because the cast yields null
            // otherwise and the next line would throw.
            addServicePageViewModel = BindingContext as AddServicePageViewModel;
            // The indices 0 to 3 passed to ShowSelectedChild in the handlers refer to positions in
            // this list, so the two must stay in the same order.
            addServicePageViewModel.ServiceCarousel.Children = new List<View>()
            {
                NoneDeliveryStackLayout,
                GndDeliveryStackLayout,
                ParcelProTwoDeliveryStackLayout,
                FdgDeliveryStackLayout
            };

            // The carousel already holds its layouts by the time InitializeAsync runs.
            await addServicePageViewModel.InitializeAsync();
        }

        public void OnNoneDeliveryItemTemplatePropertyChanged(object sender, System.EventArgs e)
        {
            addServicePageViewModel.ServiceCarousel.ShowSelectedChild(0);
        }

        public void OnGndDeliveryItemTemplatePropertyChanged(object sender, System.EventArgs e)
        {
            addServicePageViewModel.ServiceCarousel.ShowSelectedChild(1);
        }

        public void OnParcelProDeliveryItemTemplatePropertyChanged(object sender, System.EventArgs e)
        {
            addServicePageViewModel.ServiceCarousel.ShowSelectedChild(2);
        }

        public void OnFdgDeliveryItemTemplatePropertyChanged(object sender, System.EventArgs e)
        {
            addServicePageViewModel.ServiceCarousel.ShowSelectedChild(3);
        }

        protected override void OnDisappearing()
        {
            // Nothing runs if no dispose command is set.
            AddServiceRoot.DisposeItemContextCommand?.Execute(null);

            base.OnDisappearing();
        }

        private DataTemplate CreateNoneDeliveryDataTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new NoneDeliveryItemTemplate { StyleId = "item" };

                item.SetBinding(BaseDeliveryItemTemplate.ApplyToAllSlotsProperty, new Binding("ApplyToAllSlots"));
                // The inverse converter makes a selected item non-expandable, and FindResource
                // returns null if the key exists in neither dictionary.
                item.SetBinding(BaseDeliveryItemTemplate.CanExpandProperty, new Binding("IsSelected", converter: FindResource("InverseBoolConverter") as IValueConverter));
                item.SetBinding(BaseDeliveryItemTemplate.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: AddServiceRoot));
                // "." binds the item itself, so the select command receives that service.
                item.SetBinding(BaseDeliveryItemTemplate.CommandParameterProperty, new Binding("."));
                item.SetBinding(BaseDeliveryItemTemplate.IsApplyToAllSlotsVisibleProperty, new Binding("BindingContext.IsApplyToAllSlotsVisible", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.RemoveCommandProperty, new Binding("BindingContext.RemoveServiceCommand", source: AddServiceRoot));
                item.SetBinding(BaseDeliveryItemTemplate.ServiceNameProperty, new Binding("Name"));
                item.SetBinding(BaseDeliveryItemTemplate.ServicePriceProperty, new Binding("Price.UnitPriceFormatted"));
                item.SetBinding(BaseDeliveryItemTemplate.TotalPriceProperty, new Binding("TotalPrice"));

                return item;
            });
        }

        private object FindResource(string key)
        {
            // Page resources take precedence, so a page-level InverseBoolConverter hides an
            // application-level one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var applicationResources = Application.Current?.Resources;
            if (applicationResources != null && applicationResources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
