/*
 * Code-behind for an email-entry page: two commands let the XAML refocus the email field after a
 * valid entry and validate the text through the view model when the field loses focus.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Home;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Bookings
{
    [XamlFilePath("Search/Booking/InviteAttendeesPage.xaml")]
    public partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
        public ICommand EmailCompletedCommand { get; }
        public ICommand EmailUnfocusedCommand { get; }

        public InviteAttendeesPage()
        {
            // Both commands are created before InitializeComponent, so they exist when the XAML
            // loads.
            EmailCompletedCommand = new CustomAsyncCommand(ExecuteEmailCompletedCommand);
            EmailUnfocusedCommand = new Xamarin.Forms.Command<bool>(ExecuteEmailUnfocusedCommand);
            InitializeComponent();
        }

        private async Task ExecuteEmailCompletedCommand()
        {
            if (EmailTextField.IsValid)
            {
                // Invalid input skips this, leaving focus unchanged; otherwise focus returns after
                // a 50 ms pause.
                await Task.Delay(50);
                EmailTextField.Focus();
            }
        }

        private void ExecuteEmailUnfocusedCommand(bool isFocused)
        {
            // Validation runs only when the argument is false; true does nothing.
            if (!isFocused)
            {
                ViewModel.ValidateEmail(EmailTextField.Text);
            }
        }
    }
}
