/*
 * Full-page popup that keeps its view model in BindingContext, so setting ViewModel rebinds the
 * page and reading it casts the context back.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Common.Utils.Interfaces;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Team;

namespace GalroNex.Pantheon.Team
{
    public partial class RemoveAdminAccessPage: BaseFullPagePopupPage, IPopupView<RemoveAdminAccessPageViewModel>
    {
        public RemoveAdminAccessPage()
        {
            InitializeComponent();
        }

        public RemoveAdminAccessPageViewModel ViewModel
        {
            // A null context gives null, while a context of another type throws
            // InvalidCastException.
            get => (RemoveAdminAccessPageViewModel) BindingContext;
            set => BindingContext = value;
        }
    }
}
