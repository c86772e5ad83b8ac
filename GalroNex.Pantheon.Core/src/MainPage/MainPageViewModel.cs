/*
 * A main page view model that exposes a single command. The command switches the translator's
 * culture to the en_GB constant and stores that culture in settings.
 */
using System.Globalization;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.MainPage
{
    public class MainPageViewModel : BaseViewModel
    {
        private readonly ISettings _settingsService;

        private readonly ICommand _showPopupsCommand;

        public MainPageViewModel(IBaseService baseService, ISettings settings)
            : base(baseService)
        {
            _settingsService = settings;
            _showPopupsCommand = new Command(() =>
            {
                // Translator is set first, and settings then reads the same value back, so both
                // hold one culture.
                Translator.CurrentCultureInfo = new CultureInfo(CultureInfoConstants.en_GB);
                _settingsService.CurrentCultureInfo = Translator.CurrentCultureInfo;
            });
        }

        /// <summary>
        /// Returns the one command built in the constructor; running it only changes the culture.
        /// </summary>
        public ICommand ShowPopupCommand => _showPopupsCommand;
    }
}
