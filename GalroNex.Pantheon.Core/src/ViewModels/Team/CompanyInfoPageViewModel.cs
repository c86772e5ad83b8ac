using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    public sealed class CompanyInfoPageViewModel : BasePopupViewModel<bool>
    {
        private string _companyName;

        public ICommand DoneCommand { get; private set; }

        public string CompanyName
        {
            get => _companyName;
            // SetProperty raises change notification so the bound label updates.
            set => SetProperty(ref _companyName, value);
        }

        public CompanyInfoPageViewModel(IBaseService baseService)
            : base(baseService)
        {
            // The name is read once at construction, so later changes to the user context are not
            // shown until a new instance is created.
            this.CompanyName = UserContext.CompanyName;
            DoneCommand = new Command(Done);
        }

        private void Done()
        {
            this.Dismiss();
        }
    }
}
