/*
 * Code-behind for a Grid item template whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    public sealed partial class ContactConfigurationItemTemplate : Grid
    {
        public ContactConfigurationItemTemplate ()
        {
            // Builds the XAML-declared children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
