/*
 * Builds a view from its XAML markup, compiled at build time, and inherits everything else from
 * BaseDeliveryTypeTemplate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingleDeliveryTypeTemplate : BaseDeliveryTypeTemplate
    {
        public SingleDeliveryTypeTemplate()
        {
            // Creates the elements declared in the paired XAML, so named elements are null until
            // this call runs.
            InitializeComponent();
        }
    }
}
