/*
 * User 0, Company 1 or Unknown 2. Every other member is an alias of User or Company.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum EntityType
    {
        User,
        Company,
        Unknown,
        Customer = User,
        FinancialAccount = Company,
        Consumer = User,
        Personal = User,
        Agreement = Company,
        Account = Company
    }
}
