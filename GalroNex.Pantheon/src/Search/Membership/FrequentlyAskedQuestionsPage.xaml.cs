using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class FrequentlyAskedQuestionsPage : BaseContentPage<FrequentlyAskedQuestionsPageViewModel>
    {
        public FrequentlyAskedQuestionsPage()
        {
            InitializeComponent();
        }
    }
}
