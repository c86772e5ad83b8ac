/*
 * Holds one account's direct-debit data for display and selection: account, contact and customer
 * details, the account's own centre, creditor and financial-account values, and a list of further
 * centres with the same centre-level fields. Only IsSelected raises change notifications, so bound
 * views follow selection changes but not reassignment of any other property.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitAccountCentre : ObservableObject
    {
        /// <summary>
        /// Backing field for IsSelected; write it through the property so the notification fires.
        /// </summary>
        private bool isSelected;
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public string CustomerType { get; set; }
        public string CustomerTypeDescription { get; set; }
        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public string AccountName { get; set; }
        public string Brand { get; set; }
        public string Language { get; set; }
        public Address Address { get; set; }
        public Address AccountAddress { get; set; }
        public DirectDebitType DirectDebitType { get; set; }
        public string CreditorName { get; set; }
        public string CreditorId { get; set; }
        public string FinancialAccountId { get; set; }
        public List<DirectDebitCentre> Centres { get; set; }
        public bool IsSelected
        {
	        get { return isSelected; }
	        // SetProperty stores the value and raises PropertyChanged only when the new value
	        // differs from the old one.
	        set { SetProperty(ref isSelected, value); }
        }
    }
    
    /// <summary>
    /// Centre-level subset of the account fields, with no selection state and no change
    /// notification.
    /// </summary>
    public class DirectDebitCentre
    {
	    public int CentreNumber { get; set; }
	    public string CentreName { get; set; }
	    public string Brand { get; set; }
	    public string Language { get; set; }
	    public Address Address { get; set; }
	    public DirectDebitType DirectDebitType { get; set; }
	    public string CreditorName { get; set; }
	    public string CreditorId { get; set; }
	    public string FinancialAccountId { get; set; }
    }
}
