// Stand-in for Xamarin.CommunityToolkit.Markup's GridRowsColumns (not served by any registry here): only the members this app calls.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class GridRowsColumns
    {
        public static GridLength Auto => GridLength.Auto;

        public static class Rows
        {
            public static RowDefinitionCollection Define(params GridLength[] heights)
            {
                var rows = new RowDefinitionCollection();
                foreach (var height in heights)
                    rows.Add(new RowDefinition { Height = height });

                return rows;
            }
        }
    }
}
