/*
 * An expandable item view with a two-way bindable checked flag that flips when its checkbox area
 * is tapped, unless the tapped content is disabled.
 */
using System;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceItemView : ExpandableLayout
    {
        /// <summary>
        /// Defaults to false; TwoWay mode writes tap toggles back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckboxCheckedProperty =
            BindableProperty.Create(nameof(IsCheckboxChecked), typeof(bool), typeof(ServiceItemView), false, BindingMode.TwoWay);

        public bool IsCheckboxChecked
        {
            get => (bool)GetValue(IsCheckboxCheckedProperty);
            set => SetValue(IsCheckboxCheckedProperty, value);
        }

        public ServiceItemView()
        {
            InitializeComponent();
        }

        private void Checkbox_Tapped(object sender, EventArgs e)
        {
            var view = sender as ContentView;
            // A sender that is not a ContentView, or has no content or disabled content, leaves
            // the flag unchanged.
            if (view?.Content?.IsEnabled != true)
                return;

            IsCheckboxChecked = !IsCheckboxChecked;
        }
    }
}
