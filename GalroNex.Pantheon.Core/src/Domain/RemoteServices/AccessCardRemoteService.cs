/*
 * Wraps each call on the injected IAccessCardApi client in the inherited ExecuteAsync, which
 * receives the call as a delegate. The base constructor gets the execution policy and exception
 * handler. The read calls also pass a mapper from transfer type to model type, while activation
 * and deactivation send only a card number wrapped in an AccessCardDto.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class AccessCardRemoteService : DataManagerBase, IAccessCardRemoteService
    {
        private readonly IAccessCardApi _accessCardApi;

        public AccessCardRemoteService(IAccessCardApi accessCardApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            // The access card client is stored for every call in this service.
            _accessCardApi = accessCardApi;
        }

        public Task<ResponseData<bool>> CheckAvailability(CancellationToken cancellationToken = default)
        {
            // The API already yields a bool, so source and target types match and the mapper slot,
            // used by GetAccessCard, is null.
            return ExecuteAsync<bool, bool>(() => _accessCardApi.GetAvailability(cancellationToken), null);
        }

        public Task<ResponseData<AccessCard>> GetAccessCard(CancellationToken cancellationToken = default)
        {
            // The AccessCardDto returned by the API becomes the AccessCard model through
            // MapperFunctions.ToAccessCard.
            return ExecuteAsync<AccessCardDto, AccessCard>(() => _accessCardApi.GetAccessCard(cancellationToken), MapperFunctions.ToAccessCard);
        }

        public Task<ResponseData> ActivateAccessCard(string accessCardNumber)
        {
            // Only AccessCardNumber is set on the new DTO, and unlike the read calls no
            // cancellation token is accepted.
            return ExecuteAsync(() => _accessCardApi.ActivateAccessCard(new AccessCardDto{AccessCardNumber = accessCardNumber}));
        }

        public Task<ResponseData> DeactivateAccessCard(string accessCardNumber)
        {
            return ExecuteAsync(() => _accessCardApi.DeactivateAccessCard(new AccessCardDto{AccessCardNumber = accessCardNumber}));
        }
    }
}
