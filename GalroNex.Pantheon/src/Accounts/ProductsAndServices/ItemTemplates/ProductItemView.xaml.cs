/*
 * A list item view built on ExpandableLayout that exposes two commands and two flags as bindable
 * properties, so the XAML template and its data context can supply them. The checkbox flag binds
 * two-way, so the tap handler's toggle writes back to the bound item.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductItemView : ExpandableLayout
    {
        /// <summary>
        /// Both command properties default to null and bind one-way, so the view only reads
        /// commands supplied by the binding source.
        /// </summary>
        public static readonly BindableProperty ViewDepositeBalanceCommandProperty = BindableProperty.Create(nameof(ViewDepositeBalanceCommand), typeof(ICommand), typeof(ProductItemView), defaultValue: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty ViewAgreementHistoryCommandProperty = BindableProperty.Create(nameof(ViewAgreementHistoryCommand), typeof(ICommand), typeof(ProductItemView), defaultValue:null, defaultBindingMode:BindingMode.OneWay);
        /// <summary>
        /// Two-way by default, so a toggle in Checkbox_Tapped updates the bound source without the
        /// binding needing an explicit Mode.
        /// </summary>
        public static readonly BindableProperty IsCheckboxCheckedProperty = BindableProperty.Create(nameof(IsCheckboxChecked), typeof(bool), typeof(ProductItemView), defaultValue: false, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsGBRProperty = BindableProperty.Create(nameof(IsGBR), typeof(bool), typeof(ProductItemView), defaultValue: false, defaultBindingMode: BindingMode.OneWay);

        public ICommand ViewDepositeBalanceCommand
        {
            get { return (ICommand)GetValue(ViewDepositeBalanceCommandProperty); }
            set { SetValue(ViewDepositeBalanceCommandProperty, value); }
        }

        public ICommand ViewAgreementHistoryCommand
        {
            get { return (ICommand)GetValue(ViewAgreementHistoryCommandProperty); }
            set { SetValue(ViewAgreementHistoryCommandProperty, value); }
        }

        public bool IsCheckboxChecked
        {
            get { return (bool)GetValue(IsCheckboxCheckedProperty); }
            set { SetValue(IsCheckboxCheckedProperty, value); }
        }

        public bool IsGBR
        {
            get { return (bool)GetValue(IsGBRProperty); }
            set { SetValue(IsGBRProperty, value); }
        }

        /// <summary>
        /// Builds the visual tree from the compiled XAML, including any event handlers it declares.
        /// </summary>
        public ProductItemView()
        {
            InitializeComponent();
        }

        private void Checkbox_Tapped(object sender, EventArgs e)
        {
            // The as-cast yields null for a sender that is not a ContentView, and such a tap is
            // then ignored rather than throwing.
            ContentView contentView = sender as ContentView;

            // Taps are ignored when the wrapped content is missing or disabled.
            if (contentView != null && contentView.Content != null && contentView.Content.IsEnabled)
            {
                // Flips the flag, so false becomes true and true becomes false.
                IsCheckboxChecked = !IsCheckboxChecked;
            }
        }
    }
}
