using GalroNex.Pantheon.Accounts.Domain.ApiData.Response;
using GalroNex.Pantheon.Accounts.Domain.ApiData.Response.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentresDefaultPaymentMethodView : StackLayout
    {
    }
}
