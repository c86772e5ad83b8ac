/*
 * Backs a yes/no popup that asks the user to confirm a discount and yields a bool result to
 * whoever opened it. On initialization it copies the headline lines, a time-slot flag and both
 * button captions from the navigation parameters into bindable properties. The cancel and confirm
 * commands then report false or true through TrySetResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    public sealed class DiscountConfirmationPopupPageViewModel : BasePopupViewModel<bool>
    {
        private List<string> headlineTexts;
        private bool isSpecificTimeSlotDiscount;
        private string cancelButtonText;
        private string confirmButtonText;

        public DiscountConfirmationPopupPageViewModel(IBaseService baseService) : base(baseService)
        {
            // Both commands are built once here and exposed through get-only properties, so
            // bindings always see the same instances.
            CancelCommand = new Command(OnCancelTapped);
            ConfirmCommand = new Command(OnConfirmTapped);
        }

        public ICommand CancelCommand { get; }

        public ICommand ConfirmCommand { get; }

        public List<string> HeadlineTexts
        {
            get => headlineTexts;
            set => SetProperty(ref headlineTexts, value);
        }

        public bool IsSpecificTimeSlotDiscount
        {
            get => isSpecificTimeSlotDiscount;
            set => SetProperty(ref isSpecificTimeSlotDiscount, value);
        }

        public string CancelButtonText
        {
            get => cancelButtonText;
            set => SetProperty(ref cancelButtonText, value);
        }

        public string ConfirmButtonText
        {
            get => confirmButtonText;
            set => SetProperty(ref confirmButtonText, value);
        }

        /// <summary>
        /// Base initialization runs first. Each value is then read on its own, and a missing key
        /// leaves its property as it was, which is null text or false unless set earlier.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(Constants.NavigationParameters.HeadlineTexts, out List<string> headlineTexts))
            {
                HeadlineTexts = headlineTexts;
            }

            if (navigationParameters.TryGetValue(Constants.NavigationParameters.IsSpecificTimeSlotDiscount, out bool isSpecificTimeSlotDiscount))
            {
                IsSpecificTimeSlotDiscount = isSpecificTimeSlotDiscount;
            }

            // The caption keys come from nameof, so they are the literal strings
            // "CancelButtonText" and "ConfirmButtonText", unlike the first two keys, which come
            // from Constants. Callers must pass those exact names.
            if (navigationParameters.TryGetValue(nameof(CancelButtonText), out string cancelButtonText))
            {
                CancelButtonText = cancelButtonText;
            }

            if (navigationParameters.TryGetValue(nameof(ConfirmButtonText), out string confirmButtonText))
            {
                ConfirmButtonText = confirmButtonText;
            }
        }

        /// <summary>
        /// Cancelling reports false to the opener, and confirming below reports true.
        /// </summary>
        private void OnCancelTapped() => TrySetResult(false);

        private void OnConfirmTapped() => TrySetResult(true);
    }
}
