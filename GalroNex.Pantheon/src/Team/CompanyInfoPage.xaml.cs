/*
 * Full-page popup view whose view model is kept in the Xamarin.Forms BindingContext, so the XAML
 * bindings and the IPopupView contract use the same object.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Team;

using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    /// <summary>
    /// Company info page xaml code behind.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompanyInfoPage : BaseFullPagePopupPage, IPopupView<CompanyInfoPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyInfoPage"/> class.
        /// </summary>
        public CompanyInfoPage()
        {
            // Builds the compiled XAML tree; its bindings resolve once a view model is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// Gets/Sets the view model attached to current view.
        /// </summary>
        public CompanyInfoPageViewModel ViewModel
        {
            // The cast throws if BindingContext holds another type; null passes through as null.
            get => (CompanyInfoPageViewModel)BindingContext;
            set => BindingContext = value;
        }

    }
}
