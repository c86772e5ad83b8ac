/*
 * Code-behind for the report-an-issue page. It is typed to ReportIssuePageViewModel through
 * BaseContentPage, and its XAML is compiled at build time.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReportIssuePage : BaseContentPage<ReportIssuePageViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the elements declared in XAML, so it must run before any of
        /// them are used.
        /// </summary>
        public ReportIssuePage()
        {
            InitializeComponent ();
        }
    }
}
