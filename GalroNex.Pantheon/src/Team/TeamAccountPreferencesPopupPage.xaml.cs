/*
 * Code-behind for a full-page popup that stores its typed view model as the page's binding
 * context.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Team;

namespace GalroNex.Pantheon.Team
{
    public sealed partial class TeamAccountPreferencesPopupPage : BaseFullPagePopupPage, IPopupView<TeamAccountPreferencesPopupPageViewModel>
    {
        public TeamAccountPreferencesPopupPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public TeamAccountPreferencesPopupPageViewModel ViewModel
        {
            // The as cast yields null instead of throwing when the binding context is unset or
            // holds another type.
            get => BindingContext as TeamAccountPreferencesPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
