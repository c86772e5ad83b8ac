/*
 * Holds one bank account offered for selection, with its id, display name, bank and type. Only
 * IsSelected raises change notifications, so a bound view follows selection changes but not edits
 * to the other properties.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public class AvailableBankAccount : ObservableObject
    {
        #region Private Members

        private bool isSelected;

        #endregion

        #region Public Properties

        public string? Id { get; set; }

        public string? AccountDisplayName { get; set; }

        public string? BankName { get; set; }

        public AvailableBankAccountType TypeId { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            // SetProperty stores the value and raises PropertyChanged only when the new value
            // differs from the current one.
            set => SetProperty(ref isSelected, value);
        }

        #endregion
    }
}
