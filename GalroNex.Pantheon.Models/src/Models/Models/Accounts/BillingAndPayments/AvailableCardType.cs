/*
 * Plain data for one card type: a numeric id, a name and an icon name.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class AvailableCardType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string IconName { get; set; }
    }
}
