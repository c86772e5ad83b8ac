/*
 * Saves one FileData asynchronously.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Files;
    using System.Threading.Tasks;

    public interface IDownloadsManager
    {
        Task SaveFile(FileData fileData);
    }
}
