namespace GalroNex.Pantheon.Core.Resources
{
    /// <summary>
    /// Automation ids the membership plan page builds; {0} is the product variant id and {1} the product usage days.
    /// </summary>
    internal static class Strings
    {
        public const string AutomationIdLoadPriceButton = "LoadPriceButton_{0}_{1}";
    }
}
