/*
 * Declares one call that returns DirectionsProvider items directly, without a ResponseData
 * wrapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Domain.Models.Centres;

namespace GalroNex.Pantheon.Core.Search.Services
{
    public interface IDirectionsService
    {
        Task<IEnumerable<DirectionsProvider>> GetProviders();
    }
}
