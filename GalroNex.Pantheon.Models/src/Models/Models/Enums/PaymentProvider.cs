namespace GalroNex.Pantheon.Models.Models.Enums
{
    /// <summary>
    /// The environment-specific payment provider ids that PaymentProviderExtensions groups into
    /// wallet types.
    /// </summary>
    public enum PaymentProvider
    {
        Apple_TestingSimulator = 101,
        ApplePayUS_Qa = 102,
        ApplePayUS_Prod = 103,
        Google_Test = 104,
        Google_Prod = 105,
        Samsung_QA = 106,
        Stripe_ConnectedAccount = 107
    }
}
