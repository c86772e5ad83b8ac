/*
 * Ties a PO number to a split-invoicing group, given by the group's id and its kind.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    public sealed class InvoiceSplitPoNumber
    {
        public string GroupId { get; set; }
        public string PoNumber { get; set; }
        public PoNumberGroups GroupDescription { get; set; }

        public InvoiceSplitPoNumber()
        {
        }

        /// <summary>
        /// Sets only the group; PoNumber stays null until it is assigned.
        /// </summary>
        public InvoiceSplitPoNumber(string groupId, PoNumberGroups poNumberGroups)
        {
            GroupId = groupId;
            GroupDescription = poNumberGroups;
        }
    }
}
