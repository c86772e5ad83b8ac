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
        Upgrade = 9000
    }
}
