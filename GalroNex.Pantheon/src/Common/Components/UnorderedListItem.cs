using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// One item of a bulleted list, indented like one.
    /// </summary>
    public class UnorderedListItem : Label
    {
        public UnorderedListItem()
        {
            Padding = new Thickness(16, 0, 0, 0);
        }
    }
}
