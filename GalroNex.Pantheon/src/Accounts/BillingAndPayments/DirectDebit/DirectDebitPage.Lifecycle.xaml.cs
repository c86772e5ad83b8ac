/*
 * Links the page's appear and disappear events to a cancellation source: appearing creates a fresh
 * source and builds the form through the view model, and disappearing cancels the current source.
 */
using System;
using Xamarin.Forms.Xaml;
using System.Threading;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Models.Validation;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    /// <summary>
    /// Page used to capture a customers direct debit mandate.
    /// </summary>
    /// <seealso cref="BaseContentPage" />
    public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
    {
        /// <summary>
        /// Null until the page first appears, then replaced on every appearance, so disappearing
        /// cancels only the latest source.
        /// </summary>
        private CancellationTokenSource _cancelToken = null;

        /// <summary>
        /// Called when appearing.
        /// </summary>
        protected async override void OnAppearing()
        {
            _cancelToken = new CancellationTokenSource();

            await ViewModel.BuildDirectDebitForm();

            // Runs only after the form build finishes, because it follows the await.
            base.OnAppearing();
        }

        /// <summary>
        /// Called when disappearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Covers a disappearance before any appearance has created a source.
            if(_cancelToken != null)
            {
                _cancelToken.Cancel();
            }

            base.OnDisappearing();
        }
    }
}
