/*
 * Payment providers 0 to 8, with Unknown (0) as the default.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum PaymentProviderType
    {
        Unknown = 0,
        DataCash = 1,
        Ingenico = 2,
        WorldPay = 3,
        IngenicoConnect = 4,
        ApplePay = 5,
        GooglePay = 6,
        SamsungPay = 7,
        Other = 8,
        /// <summary>
        /// Aliases add no values: Undefined and NotSupported equal Unknown, and the rest equal
        /// existing providers, so ToString on a value may return either name.
        /// </summary>
        Undefined = Unknown,
        NotSupported = Unknown,
        HostedCollectionPage = DataCash,
        Spreedly = DataCash,
        WorldPay_Hpp = WorldPay,
        Ingenico_Connect = IngenicoConnect
    }
}
