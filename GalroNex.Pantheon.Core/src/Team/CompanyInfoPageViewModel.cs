/*
 * Backs a popup that shows a company name, set once in the constructor from ProtectedStrings, and
 * offers a done command that only calls the base popup view model's Dismiss.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Team
{
    public class CompanyInfoPageViewModel : BasePopupViewModel<bool>
    {
        private string companyName;
        private IAsyncCommand doneCommand;

        public CompanyInfoPageViewModel(IBaseService baseService)
            : base(baseService)
        {
            this.CompanyName = ProtectedStrings.CompanyNameText();
            this.DoneCommand = new CustomAsyncCommand(this.Done, null, null, false, true);
        }

        public IAsyncCommand DoneCommand
        {
            get => doneCommand;
            private set => doneCommand = value;
        }

        public string CompanyName
        {
            get => companyName;
            // Notifies bindings under the name returned by
            // ProtectedStrings.CompanyNamePropertyName rather than this property's own name.
            set => this.SetProperty(ref companyName, value, ProtectedStrings.CompanyNamePropertyName(), null, null, null);
        }

        /// <summary>
        /// Nothing is awaited, so the command's task completes as soon as Dismiss returns.
        /// </summary>
        private async Task Done() => this.Dismiss();
    }
}
