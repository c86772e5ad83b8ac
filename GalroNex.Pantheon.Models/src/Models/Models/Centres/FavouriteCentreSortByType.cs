/*
 * Sort order for favourite centres; CentreName equals Alphabetically, and DateCreated equals
 * MostRecent.
 */
namespace GalroNex.Pantheon.Models.Models.Centres
{
    public enum FavouriteCentreSortByType
    {
        Alphabetically = 0,
        MostRecent = 1,
        DateCreated = MostRecent,
        CentreName = Alphabetically
    }
}
