/*
 * Contract that asynchronously supplies the available directions providers as a sequence.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Services
{
    public interface IDirectionsService
    {
        Task<IEnumerable<DirectionsProvider>> GetProviders();
    }
}
