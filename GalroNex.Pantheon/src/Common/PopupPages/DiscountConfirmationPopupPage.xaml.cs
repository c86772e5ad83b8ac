using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Common.PopupPages
{
    /// <summary>
    /// Implements the <see cref="IPopupView{TViewModel}" />
    /// </summary>
    public sealed partial class DiscountConfirmationPopupPage : BaseFullPagePopupPage, IPopupView<DiscountConfirmationPopupPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiscountConfirmationPopupPage"/> class.
        /// </summary>
        public DiscountConfirmationPopupPage()
        {
            // Must run before any access to the XAML-named elements, which it creates.
            InitializeComponent();
        }

        /// <inheritdoc />
        public DiscountConfirmationPopupPageViewModel ViewModel
        {
            // Yields null when the binding context is not this view model type, since the cast
            // uses "as" and never throws.
            get => base.BindingContext as DiscountConfirmationPopupPageViewModel;
            set => base.BindingContext = value;
        }
    }
}
