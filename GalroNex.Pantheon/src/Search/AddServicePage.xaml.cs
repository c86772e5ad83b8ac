/*
 * A XAML-compiled Xamarin.Forms page bound by its generic base to AddServicePageViewModel; it only
 * loads its markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        public AddServicePage()
        {
            // Builds the controls declared in XAML, so code using named elements must run after
            // this call.
            InitializeComponent();
        }
    }
}
