/*
 * Code-behind for a compiled XAML view derived from BaseDeliveryTypeTemplate; it only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoneDeliveryTypeTemplate : BaseDeliveryTypeTemplate
    {
        public NoneDeliveryTypeTemplate()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
