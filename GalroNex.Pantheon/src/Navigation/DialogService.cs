// DialogService, registered by AppSetup as IDialogService: alerts and action sheets on the page the user sees.
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Navigation
{
    public sealed class DialogService : IDialogService
    {
        private readonly IPageTracker pageTracker;

        public DialogService(IPageTracker pageTracker)
        {
            this.pageTracker = pageTracker;
        }

        private Page Page => pageTracker.CurrentPage ?? pageTracker.MainPage;

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
            => Page.DisplayAlert(title, message, acceptButton, cancelButton);

        public Task DisplayAlertAsync(string title, string message, string cancelButton)
            => Page.DisplayAlert(title, message, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
            => Page.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);

        public async Task DisplayActionSheetAsync(string title, params IActionSheetButton[] buttons)
        {
            var cancel = buttons.FirstOrDefault(b => b.IsCancel);
            var destroy = buttons.FirstOrDefault(b => b.IsDestroy);
            var others = buttons.Where(b => !b.IsCancel && !b.IsDestroy).ToArray();
            var chosen = await DisplayActionSheetAsync(title, cancel?.Text, destroy?.Text, others.Select(b => b.Text).ToArray());
            buttons.FirstOrDefault(b => b.Text == chosen)?.PressButton();
        }

        public Task ShowAlertAsync(string title, string message, string acceptButton)
            => DisplayAlertAsync(title, message, acceptButton);

        public void ShowButtonAlert(Core.ViewModels.Search.ButtonAlertArguments alert)
            => _ = DisplayAlertAsync(alert.Title, alert.Message, alert.AcceptButton);
    }
}
