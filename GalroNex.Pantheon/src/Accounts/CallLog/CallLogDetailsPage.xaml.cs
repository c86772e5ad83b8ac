/*
 * Shows call log details by placing either a premium or a standard details view in the scroll view
 * once the view model reports whether the account is premium. The page subscribes to the view
 * model's property changes when its binding context changes and unsubscribes when it disappears.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallLogDetailsPage : BaseContentPage<CallLogDetailsPageViewModel>
    {
        public CallLogDetailsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the details view only when IsPremium changes to a non-null value; a null value
        /// leaves the current content in place.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CallLogDetailsPageViewModel.IsPremium))
                if (sender is CallLogDetailsPageViewModel viewModel)
                    if (viewModel.IsPremium.HasValue)
                    {
                        View detailsView = null;

                        if (viewModel.IsPremium.Value)
                        {
                            detailsView = new CallLogPremiumDetailsView();
                            // The binding path resolves against the binding context the view
                            // inherits once it becomes the scroll view's content.
                            detailsView.SetBinding(CallLogPremiumDetailsView.CallLogProperty, nameof(viewModel.CallLogDetails));
                        }
                        else
                        {
                            detailsView = new CallLogStandardDetailsView();
                            detailsView.SetBinding(CallLogStandardDetailsView.CallLogProperty, nameof(viewModel.CallLogDetails));
                        }

                        // The content swap is posted to the main thread because the property
                        // change may be raised from another thread.
                        DeviceExtensions.InvokeOnMainThreadAndForget(() => scrollView.Content = detailsView);
                    }
        }

        /// <summary>
        /// Subscribes to whichever view model becomes the binding context, so later IsPremium
        /// changes rebuild the details view.
        /// </summary>
        void RootBindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext is CallLogDetailsPageViewModel viewModel)
                viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Detaches the handler from the current binding context so the view model stops updating
        /// this page after it leaves the screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            if (BindingContext is CallLogDetailsPageViewModel viewModel)
                viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
    }
}
