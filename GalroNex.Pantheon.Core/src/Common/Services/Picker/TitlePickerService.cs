/*
 * Opens the generic single-selection picker for titles. SelectTitle packs how to load, label and
 * pre-select titles into PickerParameters, then navigates to SingleSelectionPickerViewModel with
 * them and a translated heading. The chosen item goes to the caller's command, so this service
 * holds no selection state and returns after awaiting the navigation.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using System.Collections;
using System.Threading.Tasks;
using System.Windows.Input;
using static GalroNex.Pantheon.Core.Common.Constants.ConstantStrings;
using static GalroNex.Pantheon.Core.Common.Constants.ResourceStrings;
using TitleModel = GalroNex.Pantheon.Models.Models.Common.Title;

namespace GalroNex.Pantheon.Core.Common.Services.Picker
{
    public sealed class TitlePickerService : ITitlePickerService
    {
        private readonly INavigationService navigationService;
        private readonly ITranslator translator;

        public TitlePickerService(ITranslator translator, INavigationService navigationService)
        {
            this.translator = translator;
            this.navigationService = navigationService;
        }

        public async Task SelectTitle(ITitleManager titleManager, string selectedTitle, ICommand titleSelectionCommand)
        {
            // The label selector casts every item to TitleModel. An item is pre-selected only when
            // its Name equals selectedTitle, so a null selectedTitle selects nothing.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = async () =>
                {
                    // Titles are loaded only when the picker calls this factory, not by
                    // SelectTitle itself.
                    var titles = await titleManager.LoadTitles();

                    // Rewraps the typed result as a ResponseData of IEnumerable for the picker;
                    // RetryAfter is not copied.
                    return new ResponseData<IEnumerable>
                    {
                        Data = titles.Data,
                        Message = titles.Message,
                        StatusCode = titles.StatusCode
                    };
                },
                TitleSelector = result => ((TitleModel)result).Name,
                CheckIsSelectedFunc = data => data is TitleModel title && selectedTitle is not null && title.Name == selectedTitle,
                DataSelectionConfirmed = titleSelectionCommand
            };

            NavigationParameters navParams = new NavigationParameters
            {
                { Parameter.TitlePickerDataFlag, pickerParameters },
                { Parameter.Title, translator[TitleLbl] },
            };

            await navigationService.NavigateAsync<SingleSelectionPickerViewModel>(navParams);
        }
    }
}
