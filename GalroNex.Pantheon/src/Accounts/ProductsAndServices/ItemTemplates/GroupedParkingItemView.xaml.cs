/*
 * Backs an expandable layout that exposes a boolean flag and a list as bindable properties, and
 * flips a Checkbox on tap: either a tapped ContentView's content, or the first Checkbox, bare or
 * wrapped, among a tapped Grid's children.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupedParkingItemView : ExpandableLayout
    {
        public static readonly BindableProperty CanChangeSelectionProperty = BindableProperty.Create(nameof(CanChangeSelection), typeof(bool), typeof(GroupedParkingItemView), true);
        /// <summary>
        /// The default List is created once here, so every instance that never sets ItemsList
        /// shares that same list object.
        /// </summary>
        public static readonly BindableProperty ItemsListProperty = BindableProperty.Create(nameof(ItemsList), typeof(IList), typeof(GroupedParkingItemView), new List<object>());

        public GroupedParkingItemView()
        {
            InitializeComponent();
        }

        #region Properties

        public bool CanChangeSelection
        {
            get => (bool)GetValue(CanChangeSelectionProperty);
            set => SetValue(CanChangeSelectionProperty, value);
        }

        public IList ItemsList
        {
            get => (IList)GetValue(ItemsListProperty);
            set => SetValue(ItemsListProperty, value);
        }

        #endregion

        #region Event Handlers

        private void CheckboxContentView_Tapped(object sender, System.EventArgs e)
        {
            if (sender is ContentView contentView)
            {
                // Toggles without checking IsEnabled on the view or the checkbox.
                if (contentView.Content is Checkbox checkbox)
                    checkbox.IsChecked = !checkbox.IsChecked;
            }
        }

        private void GridItem_Tapped(object sender, System.EventArgs e)
        {
            if (sender is Grid grid)
            {
                // Matches a child that is a Checkbox or a ContentView whose Content is one; only
                // the first match counts.
                var item = grid.Children.FirstOrDefault(i => (i is ContentView contentView ? contentView.Content : i) is Checkbox);
                // Both the matched child and the Checkbox must be enabled, so a disabled wrapper
                // blocks the toggle.
                if (item != null && item.IsEnabled && (item is ContentView wrapper ? wrapper.Content : item) is Checkbox checkbox && checkbox.IsEnabled)
                    checkbox.IsChecked = !checkbox.IsChecked;
            }
        }

        #endregion
    }
}
