/*
 * Builds the data template the review booking page uses for info messages: each item is shown as a
 * toast whose text, visibility and type are bound to its Message, IsVisible and Type properties.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlFilePath("Search/ReviewBooking/ReviewBookingPage.xaml")]
    public partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
        private static DataTemplate CreateInfoMessageTemplate()
        {
            // The factory runs once for each templated item, so every item gets its own toast.
            return new DataTemplate(() =>
            {
                var toast = new ToastView();
                // A separate name scope keeps names inside one toast apart from other instances.
                NameScope.SetNameScope(toast, new NameScope());
                // The top margin of -2 pulls the toast up by two units.
                toast.SetValue(View.MarginProperty, new Thickness(0d, -2d, 0d, 0d));
                toast.SetBinding(ToastView.DescriptionProperty, "Message");
                toast.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                // With auto-dismiss and the close icon both off, the toast's visibility follows
                // the bound IsVisible value rather than a timer or user tap.
                toast.SetValue(ToastView.ShouldDismissAutomaticallyProperty, false);
                toast.SetValue(ToastView.ShowCloseIconProperty, false);
                toast.SetBinding(ToastView.TypeProperty, "Type");
                return toast;
            });
        }
    }
}
