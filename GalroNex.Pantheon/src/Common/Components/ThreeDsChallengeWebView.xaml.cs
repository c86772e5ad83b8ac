/*
 * A web view that reads a payment provider id from its bound popup view model.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class ThreeDsChallengeWebView : CustomWebView
    {
        /// <summary>
        /// Yields -1 when BindingContext is null or of another type.
        /// </summary>
        public int PaymentProviderId => (BindingContext as ThreeDsChallengePopupPageViewModel)?.PaymentProviderId ?? -1;
    
        public ThreeDsChallengeWebView()
        {
 
        }
    }
}
