using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Models.Models.Transactions
{
    /// <summary>
    /// Transaction item model to add property notification
    /// </summary>
    public sealed class CentreTransactionItemModel : ObservableObject
    {
        /// <summary>
        /// Both flags also start false as field defaults; IsSingleSelection is left at its default
        /// false.
        /// </summary>
        public CentreTransactionItemModel()
        {
            IsSelected = false;
            IsDisabled = false;
        }

        bool isSelected;
        public IEnumerable<int> LocalCentreNumbers { get; set; }

        /// <summary>
        /// If true, transaction is selected
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            // SetProperty raises PropertyChanged only when the value differs, so setting the same
            // value again does not notify the list.
            set => SetProperty(ref isSelected, value);
        }

        bool isDisabled;

        /// <summary>
        /// If true, transaction should be disabled
        /// </summary>
        public bool IsDisabled
        {
            get => isDisabled;
            set => SetProperty(ref isDisabled, value);
        }

        bool isSingleSelection;

        /// <summary>
        /// If true, transaction should be displayed as unique selection
        /// </summary>
        public bool IsSingleSelection
        {
            get => isSingleSelection;
            set => SetProperty(ref isSingleSelection, value);
        }

        CentreTransaction centreTransaction;

        /// <summary>
        /// The centre transaction
        /// </summary>
        public CentreTransaction CentreTransaction
        {
            // Replacing the transaction does not raise change notifications for
            // IsDocumentsLinkVisible, IsCanBeSelected or ExchangeCurrency, so bindings to them
            // keep their old values until they are read again.
            get => centreTransaction;
            set => SetProperty(ref centreTransaction, value);
        }

        string transactionTypeId;
        /// <summary>
        /// The type of transaction (CCD,DCC,IJC, etc)
        /// </summary>
        public string TransactionTypeId
        {
            // This value is separate from CentreTransaction.TransactionTypeId, and the link
            // visibility and selectability checks read only the transaction's own type.
            get => transactionTypeId;
            set => SetProperty(ref transactionTypeId, value);
        }

        /// <summary>
        /// Visibility of the document link 
        /// </summary>  
        public bool IsDocumentsLinkVisible
        {
            // Throws if CentreTransaction is null, so the item must have its transaction set
            // before it is bound. Only IDR and ICR rows show the document link.
            get => CentreTransaction.TransactionTypeId == TransactionTypes.IDR.ToString() ||
                CentreTransaction.TransactionTypeId == TransactionTypes.ICR.ToString();
        }

        /// <summary>
        /// The type of transaction to display
        /// </summary> 
        public string TransactionType { get; set; }
        /// <summary>
        /// The exchange currency
        /// </summary>  
        public Currency ExchangeCurrency => CentreTransaction.ExchangePrice?.Currency;
        /// <summary>
        /// The exchange symbol
        /// </summary>  
        public string ExchangePriceSymbol => StringResources.Labels.TransactionExchangeAmountBrackets + ExchangeCurrency?.Symbol + ")";
        /// <summary>
        /// The Formatted price
        /// </summary>  
        public string FormattedPrice { get; set; }
        /// <summary>
        /// The Formatted price at exchange price
        /// </summary>  
        public string FormattedExchangePrice { get; set; }
        /// <summary>
        /// True, if the user can select the item
        /// </summary>
        public bool IsCanBeSelected => CentreTransaction.TransactionTypeId == TransactionTypes.IDR.ToString() && 
            (CentreTransaction.PaymentStatus == InvoicePaymentStatus.PartiallyPaid || 
            CentreTransaction.PaymentStatus == InvoicePaymentStatus.Unpaid);
    }
}
