/*
 * Pull-to-refresh view whose layout comes from its paired XAML markup.
 */
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.Components
{
    public sealed partial class DocumentsRefreshView : RefreshView
    {
        public DocumentsRefreshView()
        {
            // Builds the XAML-defined content; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
