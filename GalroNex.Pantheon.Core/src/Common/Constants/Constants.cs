namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Values the server uses in service sales: unit names and sale end types.
    /// </summary>
    public static class Constants
    {
        public static class UnitNames
        {
            public const string Session = "Session";
            public const string Unit = "Unit";
        }

        public static class SaleEndTypes
        {
            public const string EndTheEntireSale = "EndTheEntireSale";
        }
    }
}
