/*
 * Declares the centre details page, which receives a CentreId value from the Shell navigation
 * query through QueryProperty and builds its compiled XAML view when constructed.
 */
#pragma warning disable CA1416 // Validate platform compatibility
namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Common.Pages;
    using Core.ViewModels.Search.CentreDetails;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(CentreId), nameof(CentreId))]
    public sealed partial class CentreDetailsPage : BaseContentPage<CentreDetailsPageViewModel>
    {
        public CentreDetailsPage()
        {
            // Builds the controls defined in the XAML markup, so any named element from the markup
            // is usable only after this call.
            InitializeComponent();
        }
    }
}
