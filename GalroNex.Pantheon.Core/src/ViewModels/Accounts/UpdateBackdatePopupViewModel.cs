using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Command = Xamarin.Forms.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using aba;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Represents a view model for the update backdate popup.
    /// </summary>
    public sealed class UpdateBackdatePopupViewModel : BasePopupViewModel<DateTime?>
    {
        /// <summary>
        /// Represents the DateTimePickDialog instance.
        /// </summary>
        private readonly IDateTimePickerDialog _dateTimePickerDialog;

        /// <summary>
        /// The actual SelectedDate.
        /// </summary>
        private DateTime? _selectedDate;

        /// <summary>
        /// Initializes a new instance of the UpdateBackdatePopupViewModel class.
        /// </summary>
        /// <param name="baseService">The BaseService instance.</param>
        /// <param name="dateTimePickerDialog">The IDateTimePickDialog instance.</param>
        public UpdateBackdatePopupViewModel(
            IBaseService baseService, IDateTimePickerDialog dateTimePickerDialog)
            : base(baseService)
        {
            _dateTimePickerDialog = dateTimePickerDialog;

            // The popup starts on today, which is the maximum pickable date and so always inside
            // the allowed range.
            SelectedDate = DateTime.Today;

            SelectDateCommand = new CustomAsyncCommand(SelectDateAsync);
            // Confirming returns the current selection as the popup result, including today when
            // the user never opened the picker.
            UpdateCommand = new Command(Update);
        }

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> responsible for select a new date.
        /// </summary>
        public IAsyncCommand SelectDateCommand { get; }

        /// <summary>
        /// Gets the <see cref="ICommand"/> responsible for updating data.
        /// </summary>
        public ICommand UpdateCommand { get; }

        /// <summary>
        /// Gets the DatePickerDescription.
        /// </summary>
        public string DatePickerDescription =>
            Translator[cpo.bP()] + cpo.az() + Translator[cpo.bp()];

        /// <summary>
        /// Gets the SelectedDate.
        /// </summary>
        public DateTime? SelectedDate
        {
            get => _selectedDate;
            // The name passed here must match the property name the view binds to, or bindings
            // will not see the change.
            set => SetProperty(ref _selectedDate, value, cpo.bQ());
        }

        /// <summary>
        /// Method responsible for select a new date.
        /// </summary>
        private async Task SelectDateAsync()
        {
            // A null result means the dialog gave no date, so the current selection is kept and
            // the popup never holds null after construction.
            DateTime? selectedDate = await _dateTimePickerDialog.PickDate(
                Translator[cpo.hd()],
                Translator[cpo.hE()],
                null,
                SelectedDate,
                GetMinimumDate(),
                GetMaximumDate());

            if (selectedDate is not null)
            {
                SelectedDate = selectedDate;
            }
        }

        /// <summary>
        /// Gets the min pickable date.
        /// </summary>
        /// <returns>
        /// <see cref="DateTime"/> representig the earliest date that can be selected.
        /// </returns>
        private DateTime GetMinimumDate() => DateTime.Now.AddMonths(-3);

        /// <summary>
        /// Gets the max pickable date.
        /// </summary>
        /// <returns>
        /// <see cref="DateTime"/> representig the latest date that can be selected.
        /// </returns>
        private DateTime GetMaximumDate() => DateTime.Today;

        /// <summary>
        /// Method responsible for updating the selected date.
        /// </summary>
        private void Update() => TrySetResult(SelectedDate);
    }
}
