using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Remote access to personal titles, built on DataManagerBase's shared policy and error
    /// handling.
    /// </summary>
    public sealed class TitleRemoteService : DataManagerBase, ITitleRemoteService
    {
        private readonly ITitleApi _titleApi;

        public TitleRemoteService(ITitleApi titleApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _titleApi = titleApi;
        }

        /// <summary>
        /// The API call is wrapped in a lambda so the base class's execution policy can invoke it,
        /// and retry it if the policy does so, with the token reaching every attempt. Only a
        /// successful call gets mapped and tagged Ok.
        /// </summary>
        public async Task<ResponseData<IList<Title>>> GetTitles(CancellationToken cancellationToken = default) =>
            await ExecuteAsync<IEnumerable<TitleDto>, IList<Title>>(() => _titleApi.GetTitles(cancellationToken), MapperFunctions.ToTitleList,
                ResponseStatus.Ok);
    }
}
