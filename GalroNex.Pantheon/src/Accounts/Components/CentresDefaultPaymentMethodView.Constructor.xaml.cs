/*
 * Builds the view from its XAML, keeps the item template that XAML sets on this layout so nested
 * content can be created from it, then loads locations.
 */
using GalroNex.Pantheon.Core.Common;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentresDefaultPaymentMethodView : StackLayout
    {
        /// <summary>The XAML's payment row: the content of a location's expanded payment items.</summary>
        private DataTemplate nestedContentTemplate;

        public CentresDefaultPaymentMethodView()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the template is set by the XAML.
            nestedContentTemplate = BindableLayout.GetItemTemplate(this);
            LoadLocations();
        }

        /// <summary>
        /// Each call creates a new content object from the captured template.
        /// </summary>
        private object CreateNestedContent() => nestedContentTemplate.CreateContent();
    }
}
