/*
 * Code-behind for a StackLayout view whose layout comes from its paired XAML, compiled at build
 * time and built when the view is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;

using GalroNex.Pantheon.Models;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OldCentresDefaultPaymentMethodView : StackLayout
    {
        public OldCentresDefaultPaymentMethodView()
        {
            // Named elements declared in the XAML exist only after this call returns.
            InitializeComponent();
        }
    }
}
