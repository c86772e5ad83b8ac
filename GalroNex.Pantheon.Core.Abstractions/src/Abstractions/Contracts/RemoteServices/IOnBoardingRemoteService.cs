/*
 * Declares lookups of languages and titles.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IOnBoardingRemoteService
{
    /// <summary>
    /// Returns the bare collection rather than a ResponseData, so failures cannot be reported
    /// through one as GetAllLanguages can.
    /// </summary>
    Task<IEnumerable<Language>> GetLanguages(CancellationToken cancellationToken = default);
    Task<ResponseData<IEnumerable<Language>>> GetAllLanguages(CancellationToken cancellationToken = default);
    Task<ResponseData<IEnumerable<Title>>> GetTitles();
}
