// Part of the host stand-in for the phone/Android head: the phone's file picker, picking from a folder the host or a test sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Files;

namespace Host
{
    /// <summary>
    /// The user picks from Folder: PickFile takes the first file (by name) of an allowed type,
    /// PickFiles all of them. No folder or no such file is a cancelled pick (null). Sizes are in MB.
    /// </summary>
    public sealed class FilePickerService : IFilePickerService
    {
        /// <summary>The folder the user picks from; $PANTHEON_HOST_FILES unless a host or test sets it.</summary>
        public static string Folder { get; set; } = Environment.GetEnvironmentVariable("PANTHEON_HOST_FILES");

        static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["png"] = "image/png", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["gif"] = "image/gif", ["bmp"] = "image/bmp",
            ["pdf"] = "application/pdf", ["doc"] = "application/msword",
            ["docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            ["xls"] = "application/vnd.ms-excel", ["xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            ["txt"] = "text/plain", ["csv"] = "text/csv", ["zip"] = "application/zip",
            ["mp4"] = "video/mp4", ["mp3"] = "audio/mpeg",
        };

        public Task<FileData> PickFile() => PickFile(0, new List<string> { "png", "jpg", "jpeg", "pdf" });

        public Task<FileData> PickFile(int maxFileSize, List<string> allowedExtensions)
        {
            var path = Candidates(allowedExtensions).FirstOrDefault();
            if (path == null)
                return Task.FromResult<FileData>(null);
            var bytes = File.ReadAllBytes(path);
            var file = Describe(path, bytes.Length, maxFileSize == 0 || bytes.Length <= maxFileSize * 1048576L);
            file.Content = bytes;
            return Task.FromResult(file);
        }

        /// <summary>Like the head: the files' contents are read later by GetFiles.</summary>
        public Task<List<FileData>> PickFiles(int maxFileSize, List<string> allowedExtensions = null)
        {
            var files = Candidates(allowedExtensions)
                .Select(path => (path, length: new FileInfo(path).Length))
                .Select(f => Describe(f.path, f.length, f.length <= maxFileSize * 1048576L))
                .ToList();
            return Task.FromResult(files.Count == 0 ? null : files);
        }

        public List<FileData> GetFiles(List<FileData> files)
        {
            foreach (var file in files)
                file.Content = File.ReadAllBytes(file.FilePath);
            return files;
        }

        static FileData Describe(string path, long length, bool valid) => new FileData
        {
            FileName = Path.GetFileName(path),
            FilePath = path,
            ContentType = MimeType(path),
            ContentLength = length,
            IsValidFile = valid,
        };

        static string MimeType(string path) =>
            MimeTypes.TryGetValue(Path.GetExtension(path).TrimStart('.'), out var mime) ? mime : "application/octet-stream";

        /// <summary>An allowed entry is an extension ("pdf"), a MIME type or a kind ("image", "video", "audio", "text"); none allows all.</summary>
        static IEnumerable<string> Candidates(List<string> allowed)
        {
            if (string.IsNullOrEmpty(Folder) || !Directory.Exists(Folder))
                return Enumerable.Empty<string>();
            return Directory.GetFiles(Folder).OrderBy(p => p, StringComparer.Ordinal).Where(path =>
            {
                if (allowed == null || allowed.Count == 0) return true;
                string extension = Path.GetExtension(path).TrimStart('.'), mime = MimeType(path);
                return allowed.Any(a => string.Equals(a, extension, StringComparison.OrdinalIgnoreCase)
                                        || string.Equals(a, mime, StringComparison.OrdinalIgnoreCase)
                                        || mime.StartsWith(a + "/", StringComparison.OrdinalIgnoreCase));
            });
        }
    }
}
