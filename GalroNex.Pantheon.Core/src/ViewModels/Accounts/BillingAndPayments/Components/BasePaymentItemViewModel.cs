/*
 * Holds the account and location data shared by every payment entry in the billing lists.
 * PaymentItemViewModel extends it, and PaymentsLocationGroupItem groups instances of it and counts
 * those with IsExpired set. Each property simply reads or writes its backing field. Although the
 * class derives from ObservableObject, none of these setters raises PropertyChanged, so a bound
 * view only picks up a value that is already present when it first reads the property.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components
{
    public class BasePaymentItemViewModel : ObservableObject
    {
        #region fields

        /// <summary>
        /// The backing fields are hidden from the debugger, so only the matching properties appear
        /// when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string subLocationName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int subLocationNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string accountId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string primaryFinancialAccountId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int paymentProviderId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string placeHolderText;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isExpired;

        #endregion

        #region properties

        public string SubLocationName
        {
            get => subLocationName;
            set => subLocationName = value;
        }

        public int SubLocationNumber
        {
            get => subLocationNumber;
            set => subLocationNumber = value;
        }

        public string AccountId
        {
            get => accountId;
            set => accountId = value;
        }

        public string PrimaryFinancialAccountId
        {
            get => primaryFinancialAccountId;
            set => primaryFinancialAccountId = value;
        }

        public int PaymentProviderId
        {
            get => paymentProviderId;
            set => paymentProviderId = value;
        }

        public string PlaceHolderText
        {
            get => placeHolderText;
            set => placeHolderText = value;
        }

        /// <summary>
        /// HandlePaymentCard in PaymentItemViewModel copies this from the card model, while direct
        /// debit and wallet entries leave it false; PaymentsLocationGroupItem.ExpiredCount counts
        /// the items where it is true.
        /// </summary>
        public bool IsExpired
        {
            get => isExpired;
            set => isExpired = value;
        }

        #endregion
    }
}
