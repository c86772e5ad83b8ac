using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Controls.Containers;
using GalroNex.Pantheon.Controls.Entries;
using GalroNex.Pantheon.Controls.Labels;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Pickers;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [ View(XamarinViewName.SubmitEnquiryPage) ]
    [ Description("This is the submit enquiry page view.") ]
    [ XamlCompilation(XamlCompilationOptions.Compile) ]
    public sealed partial class SubmitEnquiryPage : BaseContentPage<SubmitEnquiryPageViewModel>
    {
    }
}
