/*
 * Declares one call that turns a content string into a QR code returned as a byte array, with
 * optional cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IQrCodeRemoteService
{
    Task<ResponseData<byte[]>> GenerateQrCode(string content,
        CancellationToken cancellationToken = default);
}
