using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A filled button spanning the width of its container.
    /// </summary>
    public class WideButtonFilled : Button
    {
        public WideButtonFilled()
        {
            HorizontalOptions = LayoutOptions.FillAndExpand;
        }
    }
}
