/*
 * File picking: one file with or without size and extension limits, several files with a required
 * size limit, and a GetFiles pass over an existing list.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Files;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IFilePickerService
    {
        List<FileData> GetFiles(List<FileData> files);
        Task<FileData> PickFile();
        Task<FileData> PickFile(int maxFileSize, List<string> allowedExtensions);
        /// <summary>
        /// allowedExtensions defaults to null, while maxFileSize has no default and must always be
        /// passed.
        /// </summary>
        Task<List<FileData>> PickFiles(int maxFileSize, List<string> allowedExtensions=null);
    }
}
