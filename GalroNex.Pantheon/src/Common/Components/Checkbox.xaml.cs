/*
 * A button that works as a checkbox. A handler flips the bindable IsChecked flag. Any change to
 * IsChecked or IsEnabled reaches OnPropertyChanged, which applies one of four visual states
 * combining enabled and checked. The constructor applies the state once itself, since the default
 * value raises no change.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Core.Common.Logger;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class Checkbox : Button, IEnableLogger
    {
        /// <summary>
        /// Two-way by default, so toggling writes back to a bound source; the registered name
        /// "IsChecked" must match the string tested in OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create("IsChecked", typeof(bool), 
            typeof(Checkbox), false, defaultBindingMode: BindingMode.TwoWay, propertyChanged: null);

        public Checkbox()
        {
            InitializeComponent();

            UpdateVisualState();
        }
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        private void CheckboxChangeState(object sender, EventArgs e)
        {
            IsChecked = !IsChecked;
        }

        private void UpdateVisualState()
        {
            this.Log().LogMethodStart(GetType().Name);
            // Example: IsEnabled false and IsChecked true selects "DisabledChecked".
            VisualStateManager.GoToState(this, IsEnabled
                ? (IsChecked ? "EnabledChecked" : "EnabledUnchecked")
                : (IsChecked ? "DisabledChecked" : "DisabledUnchecked"));
            this.Log().LogMethodEnd(GetType().Name);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "IsChecked" || propertyName == "IsEnabled")
                UpdateVisualState();
        }
    }
}
