/*
 * Builds an expandable layout view from its XAML in the constructor and exposes a list of items as
 * a one-way bindable property.
 */
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    public partial class GroupedServicesItemView: GalroNex.Pantheon.Common.Components.ExpandableLayout
    {
        public GroupedServicesItemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Defaults to an empty list, so ItemsList reads before any value is set return an empty
        /// collection rather than null.
        /// </summary>
        public static readonly BindableProperty ItemsListProperty = BindableProperty.Create(
            nameof(ItemsList), typeof(IList), typeof(GroupedParkingItemView), new List<object>(),
            BindingMode.OneWay);

        public IList ItemsList
        {
            get => (IList) GetValue(ItemsListProperty);
            set => SetValue(ItemsListProperty, value);
        }
    }
}
