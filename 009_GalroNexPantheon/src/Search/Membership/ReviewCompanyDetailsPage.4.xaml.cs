using GalroNex.Pantheon.Common.Collections;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Search.Common.Controls;
using GalroNex.Pantheon.Search.Common.Converters;
using GalroNex.Pantheon.Search.Common.Extensions;
using GalroNex.Pantheon.Xamarin.Controls;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewCompanyDetailsPage : BaseContentPage<ReviewCompanyDetailsPageViewModel>
    {
        /// <summary>
        /// The view model type comes from the BaseContentPage generic argument, so this constructor
        /// only builds the XAML layout and takes no parameters.
        /// </summary>
        public ReviewCompanyDetailsPage()
        {
            // Must run first: it creates the named XAML elements, which stay null until it
            // returns.
            InitializeComponent();
        }
    }
}
