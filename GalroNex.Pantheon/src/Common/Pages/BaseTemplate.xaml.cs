using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
    public partial class BaseTemplate : Grid
    {
        public BaseTemplate()
        {
            // Loads the XAML; the content page finds the bar by its name "navigationBar".
            InitializeComponent();
        }
    }
}
