/*
 * A list cell for a service that can expand and that carries a check box state which can be bound
 * both ways. Tapping an enabled check box flips that state. When the cell expands, the base layout
 * calls CollapsOtherItems, which sets IsExpanded to false on every other Service in the parent
 * list's items.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    public sealed partial class ServiceItemTemplate : ExpandableLayout
    {
        /// <summary>
        /// Two-way by default, so a tap that flips the value also writes it back to the bound
        /// model.
        /// </summary>
        public static readonly BindableProperty IsCheckboxCheckedProperty = BindableProperty.Create(
            nameof(IsCheckboxChecked), typeof(bool), typeof(ServiceItemTemplate),
            false, defaultBindingMode: BindingMode.TwoWay);
        public bool IsCheckboxChecked
        {
            get => (bool)GetValue(IsCheckboxCheckedProperty);
            set => SetValue(IsCheckboxCheckedProperty, value);
        }

        public ServiceItemTemplate()
        {
            InitializeComponent();
        }

        #region Event handlers

        private void Checkbox_Tapped(object sender, System.EventArgs e)
        {
            // The tap is ignored unless the sender is a ContentView whose content exists and is
            // enabled.
            if(sender is ContentView contentView && contentView.Content != null && contentView.Content.IsEnabled)
            {
                IsCheckboxChecked = !IsCheckboxChecked;
            }
        }

        #endregion

        #region Base methods

        protected override void CollapsOtherItems()
        {
            // This is null when the parent is not an ItemsView or has no ItemsSource. OfType also
            // drops any item that is not a Service.
            IEnumerable<Service> serviceTopUps = (Parent as ItemsView)?.ItemsSource?.OfType<Service>();
            if(serviceTopUps != null)
            {
                foreach(Service serviceTopUp in serviceTopUps)
                {
                    // The item this cell is bound to keeps its expanded state, so only its
                    // siblings collapse.
                    if(serviceTopUp != BindingContext)
                    {
                        serviceTopUp.IsExpanded = false;
                    }
                }
            }
        }

        #endregion
    }
}
