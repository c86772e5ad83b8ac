using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    /// <summary>
    /// Page for showing the business continuity.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessContinuityPage"/> class.
        /// </summary>
        public BusinessContinuityPage()
        {
            // Builds the element tree declared in the page's XAML, compiled at build time by the
            // XamlCompilation attribute; named elements are null until this call returns.
            InitializeComponent();
        }
    }
}
