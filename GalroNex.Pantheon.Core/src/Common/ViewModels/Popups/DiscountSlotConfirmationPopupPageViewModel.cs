/*
 * Backs a confirmation popup whose result is a pair of flags. InitializeAwareAsync copies three
 * display texts from the navigation parameters into bindable properties. Each of the two commands
 * ends the popup by passing a tuple to TrySetResult. The first flag is true only for the confirm
 * command. The second flag carries ShouldChangeTimeSlot on confirm and is false otherwise.
 */
namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    using System;
    using System.Diagnostics;
    using System.Windows.Input;
    using System.Threading.Tasks;

    using Xamarin.Forms;

    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Core.Navigation;

    public sealed class DiscountSlotConfirmationPopupPageViewModel : BasePopupViewModel<Tuple<bool, bool>>
    {
        private string descriptionText;
        private string changeOptionText;
        private string keepOptionText;
        /// <summary>
        /// Starts true, so confirming without touching the option yields (true, true).
        /// </summary>
        private bool shouldChangeTimeSlot = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand selectAnotherLocationCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand selectConfirmCommand;

        public DiscountSlotConfirmationPopupPageViewModel(IBaseService baseService) : base(baseService)
        {
            // The commands are built once here and have no can-execute delegate, so the view can
            // always invoke them.
            this.selectAnotherLocationCommand = new Command(this.OnSelectAnotherLocationCommand);
            this.selectConfirmCommand = new Command(this.OnSelectConfirmCommand);
        }

        public ICommand SelectAnotherLocationCommand => this.selectAnotherLocationCommand;

        public ICommand SelectConfirmCommand => this.selectConfirmCommand;

        public bool ShouldChangeTimeSlot
        {
            get => this.shouldChangeTimeSlot;
            set => this.SetProperty(ref this.shouldChangeTimeSlot, value);
        }

        public string DescriptionText
        {
            get => this.descriptionText;
            set => this.SetProperty(ref this.descriptionText, value);
        }

        public string ChangeOptionText
        {
            get => this.changeOptionText;
            set => this.SetProperty(ref this.changeOptionText, value);
        }

        public string KeepOptionText
        {
            get => this.keepOptionText;
            set => this.SetProperty(ref this.keepOptionText, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The base initialization runs first; each text below is then set only when its key is
            // present, and a missing key leaves that property unchanged.
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(KnownNavigationParameters.DescriptionText, out string descriptionText))
            {
                this.DescriptionText = descriptionText;
            }

            if (navigationParameters.TryGetValue(KnownNavigationParameters.ChangeOptionText, out string changeOptionText))
            {
                this.ChangeOptionText = changeOptionText;
            }

            if (navigationParameters.TryGetValue(KnownNavigationParameters.KeepOptionText, out string keepOptionText))
            {
                this.KeepOptionText = keepOptionText;
            }
        }

        private void OnSelectAnotherLocationCommand()
        {
            // Tuple indicates that the user does _not_ want to continue booking by picking a different discount slot
            this.TrySetResult(new Tuple<bool, bool>(false, false));
        }

        private void OnSelectConfirmCommand()
        {
            // The second flag follows the bound option: if the user cleared it, the result is
            // (true, false).
            this.TrySetResult(new Tuple<bool, bool>(true, this.ShouldChangeTimeSlot));
        }
    }
}
