namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Ids of a service price's unit.
    /// </summary>
    public enum PriceUnits
    {
        PerService = 1009
    }
}
