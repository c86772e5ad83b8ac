/*
 * Declares lookups for onboarding reference data, namely languages and titles.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IOnBoardingRemoteService
    {
        /// <summary>
        /// The list comes back unwrapped, unlike GetAllLanguages, which wraps it in ResponseData.
        /// </summary>
        Task<IList<Language>> GetLanguages(CancellationToken cancellationToken = default);
        Task<ResponseData<IList<Language>>> GetAllLanguages(CancellationToken cancellationToken = default);
        Task<ResponseData<IList<Title>>> GetTitles();
    }
}
