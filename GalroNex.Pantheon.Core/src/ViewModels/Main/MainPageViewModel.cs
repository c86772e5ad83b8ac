/*
 * Offers one command that sets the translator's culture to ms-my and writes that same culture into
 * settings.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Main
{
    public sealed class MainPageViewModel : BaseViewModel
    {
        private readonly ISettings _settings;

        public MainPageViewModel(IBaseService baseService, ISettings settings) : base(baseService)
        {
            _settings = settings;
            ShowPopupCommand = new Command(ShowPopupAsync);
        }

        private void ShowPopupAsync()
        {
            Translator.CurrentCultureInfo = new System.Globalization.CultureInfo("ms-my");

            // The value is read back from the translator, so settings hold exactly the culture the
            // translator now uses.
            _settings.CurrentCultureInfo = Translator.CurrentCultureInfo;
        }

        public ICommand ShowPopupCommand { get; }
    }
}
