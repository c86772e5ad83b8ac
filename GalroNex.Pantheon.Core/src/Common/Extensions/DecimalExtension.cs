namespace GalroNex.Pantheon.Core.Common.Extensions
{
    /// <summary>
    /// Price limits as text: MaxPrice is the full (100 per cent) discount a free slot reports.
    /// </summary>
    public static class DecimalExtension
    {
        public const string MaxPrice = "100";
    }
}
