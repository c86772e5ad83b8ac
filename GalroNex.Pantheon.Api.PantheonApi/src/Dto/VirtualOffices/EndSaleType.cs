/*
 * Lists sale kinds as explicit codes spaced in thousands, so the values stay fixed whatever the
 * member order.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.VirtualOffices
{
    /// <summary>
    /// Stands for the possible sales types.
    /// </summary>
    public enum EndSaleType
    {
        /// <summary>
        /// Spaced codes from NewSale = 1000 to AwaitingTermination = 8000.
        /// </summary>
        NewSale = 1000,

        Renewal = 2000,

        Move = 3000,

        Extension = 4000,

        Expansion = 5000,

        Termination = 6000,

        Merge = 7000,

        AwaitingTermination = 8000,
        /// <summary>
        /// The codes skip 9000 and resume at 10000, then run in steps of 1000.
        /// </summary>
        DalvivanMasterBradBrokerSale = 10000,
        DalvivanMasterBrad2GoSale = 11000,
        DalvivanMasterBrand2GoWebSale = 12000,
        DalvivanMasterBradRenewalSale = 13000,
        DalvivanMasterBradUpgradeSale = 14000,
        DalvivanMasterBradRenewal3PMSale = 15000,
        DalvivanMasterBradRenewalOutOfBox = 16000,
        /// <summary>
        /// The highest code, 17000.
        /// </summary>
        DalvivanWebsiteBrad2GoSale = 17000
    }
}
