/*
 * Exposes CommonFlowDirectionExtension to XAML and makes Key its content property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    [ContentProperty(nameof(CommonFlowDirectionExtension.Key))]
    public class FlowDirectionExtension : CommonFlowDirectionExtension
    {
    }
}
