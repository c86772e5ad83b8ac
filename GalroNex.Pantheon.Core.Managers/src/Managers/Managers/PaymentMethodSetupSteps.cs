using System.ComponentModel;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Step counts of the payment method setup; the description is the total the stepper shows.
    /// </summary>
    internal enum PaymentMethodSetupSteps
    {
        /// <summary>
        /// Billing address, then card.
        /// </summary>
        [Description("2")]
        PaymentMethodSetups = 2
    }
}
