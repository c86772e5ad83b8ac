/*
 * Names the kinds of membership sale as integer codes; no member reuses another's value, so each
 * code maps back to exactly one name.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    /// <summary>
    /// Values step by 1000 from NewSale; NotSet is 0, the default.
    /// </summary>
    public enum SaleType
    {
        NotSet,
        NewSale = 1000,
        Renewal = 2000,
        Move = 3000,
        Extension = 4000,
        Expansion = 5000,
        Termination = 6000,
        Merge = 7000,
        AwaitingTermination = 8000,
        Upgrade = 9000,
        /// <summary>
        /// The same 1000 step carries on here, so 10000 is ten steps above NotSet and casting 10000
        /// yields this member.
        /// </summary>
        DalvivanMasterBradBrokerSale = 10000,
        DalvivanMasterBrad2GoSale = 11000,
        DalvivanMasterBrand2GoWebSale = 12000,
        DalvivanMasterBradRenewalSale = 13000,
        DalvivanMasterBradUpgradeSale = 14000,
        DalvivanMasterBradRenewal3PMSale = 15000,
        DalvivanMasterBradRenewalOutOfBox = 16000,
        DalvivanWebsiteBrad2GoSale = 17000,
        /// <summary>
        /// Contract follows the last Dalvivan code at 18000, and the two partner terms continue at
        /// 19000 and 20000.
        /// </summary>
        Contract = 18000,
        Partner1Year = 19000,
        Partner2Year = 20000
    }
}
