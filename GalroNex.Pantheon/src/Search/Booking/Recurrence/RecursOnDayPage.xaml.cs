/*
 * A XAML popup page that stores its view model in BindingContext, so the XAML bindings and the
 * typed ViewModel property always refer to the same object.
 */
#pragma warning disable RECS0001
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;

namespace GalroNex.Pantheon.Search.Booking.Recurrence
{
    public sealed partial class RecursOnDayPage : IPopupView<RecursOnDayPageViewModel>
    {
        #region Public

        public RecursOnDayPage()
        {
            InitializeComponent();
        }

        public new RecursOnDayPageViewModel ViewModel
        {
            // Uses an "as" cast, so this returns null when BindingContext is unset or holds
            // another type.
            get => BindingContext as RecursOnDayPageViewModel;
            set => BindingContext = value;
        }

        #endregion
    }
}
#pragma warning restore RECS0001
