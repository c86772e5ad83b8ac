/*
 * Wraps HTML in a right-to-left format template when the shared flow-direction helper reports
 * right-to-left layout; otherwise returns the HTML unchanged.
 */
using GalroNex.Pantheon.Core.Common.Helpers.Direction;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class HtmlExtensions
    {
        public static string ToRtlSupportedHtml(this string html)
        {
            if (FlowDirectionHelper.Instance.Direction == Xamarin.Forms.FlowDirection.RightToLeft)
            {
                return string.Format(PantheonResources.HtmlRtlFormat, html);
            }

            return html;
        }
    }
}
