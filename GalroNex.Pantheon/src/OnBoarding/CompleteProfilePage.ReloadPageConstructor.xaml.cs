/*
 * Builds the page from its XAML and, each time a CompleteProfilePageViewModel becomes the binding
 * context, asks it to show the current email for this page's id before rebinding it.
 */
using System;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Reload;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Managers.Notifications;
using GalroNex.Pantheon.Models.Models.Payment;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [ReloadPage]
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CompleteProfilePage
        : BaseContentPage<CompleteProfilePageViewModel>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompleteProfilePage"/> class.
        /// </summary>
        public CompleteProfilePage ()
        {
            InitializeComponent ();

            BindingContextChanged += OnBindingContextChanged;
        }

        #endregion

        #region Methods

        private void OnBindingContextChanged (object sender, EventArgs e)
        {
            if (BindingContext is CompleteProfilePageViewModel viewModel)
            {
                // Setting null raises this event again, but the type check fails, so nothing
                // happens; reassigning the view model afterwards makes the bindings read its
                // values afresh.
                BindingContext = null;

                viewModel.ShowCurrentEmail (PageId);

                // Detached around the reassignment so it does not call this handler again and loop
                // forever.
                BindingContextChanged -= OnBindingContextChanged;
                BindingContext = viewModel;
                BindingContextChanged += OnBindingContextChanged;
            }
        }

        #endregion
    }
}
