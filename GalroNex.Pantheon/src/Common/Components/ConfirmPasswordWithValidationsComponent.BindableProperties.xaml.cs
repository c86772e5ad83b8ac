/*
 * Declares a Grid-based component with two bindable properties, each holding a
 * Validatable<string>, for a password and its confirmation.
 */
using GalroNex.Pantheon.Models.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmPasswordWithValidationsComponent : Grid
    {
        /// <summary>
        /// Two-way by default, so changes made inside the component flow back to the bound source
        /// without the binding setting a mode.
        /// </summary>
        public static readonly BindableProperty PasswordProperty =
            BindableProperty.Create(nameof(Password), typeof(Validatable<string>), typeof(ConfirmPasswordWithValidationsComponent), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ConfirmPasswordProperty =
            BindableProperty.Create(nameof(ConfirmPassword), typeof(Validatable<string>), typeof(ConfirmPasswordWithValidationsComponent), defaultBindingMode: BindingMode.TwoWay);

        public ConfirmPasswordWithValidationsComponent()
        {
            // Builds the XAML-defined children; named elements are usable only after this call.
            InitializeComponent();
        }
    }
}
