/*
 * Runs a popup for choosing how many times a booking recurs and returns the chosen count as its
 * result on confirm. The start value comes from the NumberOfInstance navigation parameter and is 1
 * when that parameter is absent. MinValue and MaxValue expose bounds of 1 and 12.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    public sealed class RecurrenceNoOfInstancePageViewModel : BasePopupViewModel<int?>, IInitializeAwareAsync
    {
        private readonly ICommand confirmCommand;
        private int noOfInstance = 1;
        private int minValue = 1;
        private int maxValue = 12;

        public RecurrenceNoOfInstancePageViewModel(IBaseService baseService) : base(baseService)
            => confirmCommand = new Command(ExecuteConfirmCommand, () => CanExecuteConfirmCommand);

        /// <summary>
        /// Confirm is enabled only for positive counts.
        /// </summary>
        public bool CanExecuteConfirmCommand => NoOfInstance > 0;

        public int NoOfInstance
        {
            get => noOfInstance;
            set
            {
                // The setter refreshes the confirm command because Command does not re-check
                // CanExecuteConfirmCommand by itself.
                SetProperty(ref noOfInstance, value);
                ((Command)ConfirmCommand).ChangeCanExecute();
            }
        }

        public int MinValue
        {
            get => minValue;
            set => minValue = value;
        }

        public int MaxValue
        {
            get => maxValue;
            set => maxValue = value;
        }

        public ICommand ConfirmCommand => confirmCommand;

        public async override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The incoming count is applied through the property so the confirm state is updated
            // before base initialization runs.
            if (navigationParameters.TryGetValue(RecurrenceConstants.NumberOfInstance, out int noOfInstanceNavParam))
                NoOfInstance = noOfInstanceNavParam;

            await base.InitializeAwareAsync(navigationParameters);
        }
        /// <summary>
        /// The result type is a nullable int, and the caller treats a null result as a cancelled
        /// pick.
        /// </summary>
        public void ExecuteConfirmCommand() => TrySetResult(NoOfInstance);
    }
}
