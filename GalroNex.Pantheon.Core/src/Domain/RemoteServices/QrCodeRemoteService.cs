/*
 * Exposes QR code generation from the remote API as ResponseData of raw bytes, passing the call
 * through the base class's ExecuteAsync with the injected execution policy and exception handler.
 * No model mapping is involved, since the bytes are handed on as they arrive.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class QrCodeRemoteService : DataManagerBase, IQrCodeRemoteService
    {
        private readonly IQRCodeApi _qrCodeApi;

        public QrCodeRemoteService(IExecutionPolicy executionPolicy,
                                   IExceptionHandler exceptionHandler,
                                   IQRCodeApi qRCodeApi) : base(executionPolicy, exceptionHandler)
        {
            _qrCodeApi = qRCodeApi;
        }

        public async Task<ResponseData<byte[]>> GenerateQrCode(string content, CancellationToken cancellationToken = default)
        {
            // The explicit byte[] type argument keeps the API's payload type, with no mapper
            // function supplied.
            var response = await ExecuteAsync<byte[]>(() => _qrCodeApi.GenerateQrCode(content, cancellationToken));

            // The image bytes are passed through unchanged, and a null Data stays null.
            return MapResponse(response, response.Data);
        }
    }
}
