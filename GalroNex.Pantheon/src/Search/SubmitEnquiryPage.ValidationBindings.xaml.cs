/*
 * Ties the enquiry page's last-name and email text fields to validation state on the binding
 * context, so each field's errors, dirty flag and validity flow both ways with the matching
 * LastName and Email properties. The constructor builds the XAML controls before attaching these
 * bindings.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SubmitEnquiryPage : BaseContentPage<SubmitEnquiryPageViewModel>
    {
        #region Constructors

        public SubmitEnquiryPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns the named field controls; called
            // earlier, those fields would still be null.
            SetUpValidationBindings();
        }

        #endregion Constructors

        #region Private Methods

        private void SetUpValidationBindings()
        {
            // Paths resolve against the page's binding context, so these take effect only once
            // that context exposes a LastName member.
            LastNameTextField.SetBinding(TextField.ErrorsProperty, new Binding("LastName.Errors", BindingMode.TwoWay));
            LastNameTextField.SetBinding(TextField.IsDirtyProperty, new Binding("LastName.IsDirty", BindingMode.TwoWay));
            LastNameTextField.SetBinding(TextField.IsValidProperty, new Binding("LastName.IsValid", BindingMode.TwoWay));
            LastNameTextField.SetBinding(TextField.TextProperty, new Binding("LastName.Value", BindingMode.TwoWay));

            EmailTextField.SetBinding(TextField.ErrorsProperty, new Binding("Email.Errors", BindingMode.TwoWay));
            EmailTextField.SetBinding(TextField.IsDirtyProperty, new Binding("Email.IsDirty", BindingMode.TwoWay));
            EmailTextField.SetBinding(TextField.IsValidProperty, new Binding("Email.IsValid", BindingMode.TwoWay));
        }

        #endregion Private Methods
    }
}
