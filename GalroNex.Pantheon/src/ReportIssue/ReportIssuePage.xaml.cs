/*
 * Page shell typed to ReportIssuePageViewModel; its constructor only loads the XAML markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;

namespace GalroNex.Pantheon.ReportIssue;

public partial class ReportIssuePage : BaseContentPage<ReportIssuePageViewModel>
{
    public ReportIssuePage()
    {
        // Creates the XAML-declared controls, so it must run before anything uses them.
        InitializeComponent();
    }
}
