/*
 * Exposes the row's commands and two flags as bindable properties, so the page can assign them and
 * the XAML can bind to them, and keeps the checkbox state in step with a tap handler. The four
 * command properties only pass commands through, and nothing in this class runs them.
 * IsCheckboxChecked is the only state this class changes itself. Because it binds two-way by
 * default, each toggle flows back to whatever source the page bound it to.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    /// <summary>
    /// A product row of ProductDetailsPage: the properties its page sets and its XAML binds, as
    /// ProductItemView has them, plus the call answering commands.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ProductItemTemplate
    {
        /// <summary>
        /// No default value is given, so each command property reads as null until the page or a
        /// binding sets it.
        /// </summary>
        public static readonly BindableProperty ViewDepositeBalanceCommandProperty = BindableProperty.Create(nameof(ViewDepositeBalanceCommand), typeof(ICommand), typeof(ProductItemTemplate));
        public static readonly BindableProperty ViewAgreementHistoryCommandProperty = BindableProperty.Create(nameof(ViewAgreementHistoryCommand), typeof(ICommand), typeof(ProductItemTemplate));
        public static readonly BindableProperty ActivateCallAnsweringCommandProperty = BindableProperty.Create(nameof(ActivateCallAnsweringCommand), typeof(ICommand), typeof(ProductItemTemplate));
        public static readonly BindableProperty CallAnsweringSettingsCommandProperty = BindableProperty.Create(nameof(CallAnsweringSettingsCommand), typeof(ICommand), typeof(ProductItemTemplate));
        /// <summary>
        /// Two-way by default, so a binding on IsCheckboxChecked writes toggles back to its source
        /// even without an explicit mode.
        /// </summary>
        public static readonly BindableProperty IsCheckboxCheckedProperty = BindableProperty.Create(nameof(IsCheckboxChecked), typeof(bool), typeof(ProductItemTemplate), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsGBRProperty = BindableProperty.Create(nameof(IsGBR), typeof(bool), typeof(ProductItemTemplate), false);

        public ProductItemTemplate()
        {
            // Builds the XAML-declared content and hooks up handlers such as Checkbox_Tapped, so
            // it must run before any binding or tap can reach this view.
            InitializeComponent();
        }

        public ICommand ViewDepositeBalanceCommand { get => (ICommand)GetValue(ViewDepositeBalanceCommandProperty); set => SetValue(ViewDepositeBalanceCommandProperty, value); }

        public ICommand ViewAgreementHistoryCommand { get => (ICommand)GetValue(ViewAgreementHistoryCommandProperty); set => SetValue(ViewAgreementHistoryCommandProperty, value); }

        public ICommand ActivateCallAnsweringCommand { get => (ICommand)GetValue(ActivateCallAnsweringCommandProperty); set => SetValue(ActivateCallAnsweringCommandProperty, value); }

        public ICommand CallAnsweringSettingsCommand { get => (ICommand)GetValue(CallAnsweringSettingsCommandProperty); set => SetValue(CallAnsweringSettingsCommandProperty, value); }

        public bool IsCheckboxChecked { get => (bool)GetValue(IsCheckboxCheckedProperty); set => SetValue(IsCheckboxCheckedProperty, value); }

        public bool IsGBR { get => (bool)GetValue(IsGBRProperty); set => SetValue(IsGBRProperty, value); }

        /// <summary>
        /// A tap on the checkbox area flips the selection, unless the checkbox is disabled.
        /// </summary>
        private void Checkbox_Tapped(object sender, EventArgs e)
        {
            // Ignores taps from senders that are not a ContentView and from a ContentView with no
            // content.
            if (sender is ContentView contentView && contentView.Content != null && contentView.Content.IsEnabled)
            {
                // Writing through the property raises the change, so a checked row becomes
                // unchecked, and the reverse, in both the view and the bound source.
                IsCheckboxChecked = !IsCheckboxChecked;
            }
        }
    }
}
