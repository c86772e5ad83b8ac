/*
 * Backs a page where the user picks a whole number. InitializeAwareAsync copies the starting
 * value, the bounds, the description and the title from navigation parameters. Completing the
 * selection runs the caller's command with the current Value and then navigates back. The loader
 * is shown at the start of initialization and hidden once navigation to the page finishes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    public sealed class QuantityPickerPageViewModel : BaseViewModel
    {
        private string description;

        private QuantityPickerParameters config;

        private readonly ICommand completeSelectionCommand;

        /// <summary>
        /// All three start at 1, so without parameters the page offers the range 1 to 1 with value
        /// 1.
        /// </summary>
        private int value = 1;
        private int maxValue = 1;
        private int minValue = 1;

        public QuantityPickerPageViewModel(IBaseService baseService) : base(baseService)
        {
            completeSelectionCommand = new CustomAsyncCommand(HandleCompleteSelection);
        }

        public ICommand CompleteSelectionCommand => completeSelectionCommand;

        public int Value
        {
            get => value;
            set => SetProperty(ref this.value, value);
        }

        public int MaxValue
        {
            get => maxValue;
            set => SetProperty(ref maxValue, value);
        }

        public int MinValue
        {
            get => minValue;
            set => SetProperty(ref minValue, value);
        }

        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        private async Task HandleCompleteSelection()
        {
            // Runs before navigating back, so the caller receives the value while this page is
            // still open. If there is no config or no command, the page still navigates back.
            config?.DataSelectionConfirmed?.Execute(Value);
            await NavigationService.NavigateBackAsync();
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Shown before the base initialization; it is hidden again in OnNavigatedToAsync.
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);

            // If the key is missing or holds another type, the defaults remain. Values are copied
            // as given, with no clamping: a Value of 5 with a MaxValue of 3 stays 5.
            if (navigationParameters.TryGetValue(Constants.NavigationConstants.QuantityPickerParameters, out QuantityPickerParameters inputConfig))
            {
                config = inputConfig;
                Value = config.Value;
                MaxValue = config.MaxValue;
                MinValue = config.MinValue;
                Description = config.Description;
                
            }

            if (navigationParameters.TryGetValue(Constants.NavigationConstants.TitleKey,
                                                 out string title))
            {
                Title = title;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader(false);
        }
    }
}
