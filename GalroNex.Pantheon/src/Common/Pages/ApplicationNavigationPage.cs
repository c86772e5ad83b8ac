using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
    /// <summary>
    /// The app's navigation stack; as a tab of the main page, TagId names the tab.
    /// </summary>
    public class ApplicationNavigationPage : NavigationPage, IView<ApplicationNavigationPageViewModel>, ITaggedPage
    {
        public ApplicationNavigationPage()
        {
        }

        public ApplicationNavigationPage(Page root)
            : base(root)
        {
        }

        public string TagId { get; set; }

        public object GenericViewModel
        {
            get => BindingContext;
            set => BindingContext = value;
        }

        public ApplicationNavigationPageViewModel ViewModel
        {
            get => BindingContext as ApplicationNavigationPageViewModel;
            set => BindingContext = value;
        }
    }
}
