using System.ComponentModel;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Steps of the payment method setup; the description is the step number the stepper shows.
    /// </summary>
    internal enum CurrentSetupPaymentMethodStep
    {
        [Description("1")]
        Step1 = 1,

        [Description("2")]
        Step2 = 2
    }
}
