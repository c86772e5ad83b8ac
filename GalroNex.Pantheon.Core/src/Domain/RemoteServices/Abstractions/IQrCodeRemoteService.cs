/*
 * Declares one remote call that turns a content string into a QR code, returned as raw bytes in
 * ResponseData, with optional cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IQrCodeRemoteService
    {
        Task<ResponseData<byte[]>> GenerateQrCode(
            string content,
            CancellationToken cancellationToken = default);
    }
}
