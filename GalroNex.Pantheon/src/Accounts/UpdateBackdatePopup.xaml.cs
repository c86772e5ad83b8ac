/*
 * Full-page popup whose view model is stored as, and read back from, its binding context, with the
 * layout loaded at construction.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class UpdateBackdatePopup : BaseFullPagePopupPage, IPopupView<UpdateBackdatePopupViewModel>
    {
        public UpdateBackdatePopup() => this.InitializeComponent();

        public new UpdateBackdatePopupViewModel ViewModel
        {
            // Returns null when the binding context holds any other type.
            get => this.BindingContext as UpdateBackdatePopupViewModel;
            set => this.BindingContext = value;
        }
    }
}
