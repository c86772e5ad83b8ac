/*
 * Item template whose visual content comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    public sealed partial class NoneDeliveryItemTemplate : BaseDeliveryItemTemplate
    {
        public NoneDeliveryItemTemplate()
        {
            // Builds the XAML-declared elements; without this call the template would show
            // nothing.
            InitializeComponent();
        }
    }
}
