// Stand-in for Xamarin.CommunityToolkit.Markup's ViewInGridExtensions (not served by any registry here): only the members this app calls.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class ViewInGridExtensions
    {
        public static TBindable Row<TBindable>(this TBindable view, int row)
            where TBindable : BindableObject
        {
            Grid.SetRow(view, row);
            return view;
        }
    }
}
