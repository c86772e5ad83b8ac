/*
 * Resolves a billing-address manager from the container, locks the address and phone inputs, and
 * ties the page to its view model. The constructor disables those inputs at once, and again
 * through their Control members on a queued main-thread pass. It then casts BindingContext to the
 * view model, re-casting on every context change, and passes page size and a step count of two to
 * it.
 */
using DryIoc;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    /// <summary>
    /// This is the page which GM users must complete their profile after downloading 
    /// the app and successfully authenticating their email address for the first time.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CompleteProfilePage : BaseContentPage<CompleteProfilePageViewModel>
    {
        readonly IBillingAddressManager billingAddressManager;

        public CompleteProfilePage()
        {
            InitializeComponent();
            _ = Resolver.Register<IBillingAddressManager>();
            billingAddressManager = Resolver.Resolve<IBillingAddressManager>();
            BillingAddressManager = billingAddressManager;
            addressSwitch.IsEnabled =
            address1TextField.IsEnabled =
            address2TextField.IsEnabled =
            address3TextField.IsEnabled =
            cityTextField.IsEnabled =
            postcodeTextField.IsEnabled =
            primaryPhoneTextField.IsEnabled= false;
            // Queued instead of run inline, so it runs after the constructor returns, when the
            // Control members are touched.
            Device.BeginInvokeOnMainThread(() =>
            {
                addressSwitch.IsEnabled =
                address1TextField.Control.IsEnabled =
                address2TextField.Control.IsEnabled =
                address3TextField.Control.IsEnabled =
                cityTextField.Control.IsEnabled =
                postcodeTextField.Control.IsEnabled =
                primaryPhoneTextField.Control.IsEnabled = false;
            });

            // Subscribed before the first cast, so a later BindingContext replacement keeps
            // ViewModel in step with it.
            BindingContextChanged += Pantheon_CompleteProfilePage_BindingContextChanged;
            ViewModel = (CompleteProfilePageViewModel)BindingContext;
            // Width and Height are read on a later main-thread pass rather than during
            // construction.
            Device.BeginInvokeOnMainThread(() =>
            {
                ViewModel.PageWidth = root.Width;
                ViewModel.PageHeight = root.Height;
            });
            UpdateTotalSteps();
        }

        private void Pantheon_CompleteProfilePage_BindingContextChanged(object sender, System.EventArgs e)
        {
            ViewModel = (CompleteProfilePageViewModel)BindingContext;
        }

        /// <summary>
        /// Returning true blocks the default back navigation, so back is blocked when there is no
        /// view model or skip command, or while the stepper is visible.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return ViewModel?.SkipCommand == null || ViewModel.IsStepperVisible;
        }

        private void UpdateTotalSteps() => ViewModel.TotalSteps = "2";
    }
}
