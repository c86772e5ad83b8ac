/*
 * A popup page that keeps its view model in BindingContext; tapping the dimmed background runs the
 * view model's dismiss command, then leaves closing to the base popup.
 */
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class InventorySearchMapPopUp : PopupPage, IPopupView<InventorySearchPopUpViewModel>
    {
        #region Constructors

        public InventorySearchMapPopUp()
        {
            InitializeComponent();
        }

        #endregion


        #region Public Properties

        public InventorySearchPopUpViewModel ViewModel
        {
            // The "as" cast yields null when BindingContext is unset or holds another type.
            get => BindingContext as InventorySearchPopUpViewModel;
            set => BindingContext = value;
        }

        #endregion


        #region Override Methods

        /// <summary>
        /// Overriden event for the modal popup declining
        /// popup from the background tap event & call the appropriate dimmis command
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            // Null-conditionals skip a missing view model or command; Execute takes no parameter.
            ViewModel?.DismissCommand?.Execute(null);

            return base.OnBackgroundClicked();
        }

        #endregion
    }
}
