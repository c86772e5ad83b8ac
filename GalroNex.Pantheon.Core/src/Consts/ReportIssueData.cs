// What a raise-an-issue deep link carries (used only by DeepLinkRouteKeys).
namespace GalroNex.Pantheon.Core.Consts
{
    /// <summary>
    /// The data a deep link to the report issue page carries.
    /// </summary>
    public sealed class ReportIssueData
    {
        public string CaseType { get; set; }
    }
}
