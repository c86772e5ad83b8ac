/*
 * Toggles a centre's favourite status against the supplied id list and a maximum count.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Home;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IFavouriteCentresService
    {
        Task AddOrRemoveCentreFromFavourites(CentreItemModel centre, List<int> favouriteCentres, int favouriteLocationsMaxNumber);
    }
}
