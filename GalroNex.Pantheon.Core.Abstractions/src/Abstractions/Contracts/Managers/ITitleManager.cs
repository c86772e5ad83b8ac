/*
 * Contract for a manager that keeps a settable list of titles and loads them asynchronously,
 * returning the list wrapped in a ResponseData.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ITitleManager : IManager
    {
        IList<Title> Titles { get; set; }

        Task<ResponseData<IList<Title>>> LoadTitles(CancellationToken cancellationToken = default);
    }
}
