/*
 * Gives the page a parameterless constructor that builds its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage
    {
        public CallAnsweringReportPage()
        {
            // Creates the XAML-declared elements; named ones are null before this call.
            InitializeComponent();
        }
    }
}
