/*
 * Lets the Android app pick one or more files through the Xamarin.Essentials file picker and
 * returns them as FileData objects. The public entry points take short extension or category keys,
 * and MapExtensions turns these into MIME types before the PickOptions are built. A single pick is
 * read into memory at once, and its size is checked against a limit given in megabytes. A multiple
 * pick only records path, type and size, and leaves Content null. GetFiles is the second step for
 * multiple picks: it takes the list PickFiles returned and loads the bytes for each entry, through
 * the ContentResolver or the file system, sending read failures to the telemetry service resolved
 * from the app container.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Files;

namespace GalroNex.Pantheon.Droid.Services
{
    /// <summary>
    /// Wraps the Xamarin.Essentials picker. Sizes are given in megabytes and converted to bytes
    /// with 1048576 (1024 * 1024).
    /// </summary>
    public class FilePickerService : IFilePickerService
    {
        /// <summary>
        /// The argument is a string array, so this call binds to the private overload. The four
        /// MIME types therefore go to the picker as they are, without passing through
        /// MapExtensions.
        /// </summary>
        public async Task<FileData> PickFile()
        {
            // Default picker accepts PNG, JPEG and PDF. Zero means no size limit.
            return await PickFile(0, new string[] { "image/png", "image/jpg", "image/jpeg", "application/pdf" });
        }

        /// <summary>
        /// Extension keys are turned into MIME types first, because the Android picker filters by
        /// MIME type, not by extension.
        /// </summary>
        public async Task<FileData> PickFile(int maxFileSize, List<string> allowedExtensions)
        {
            var allowedMimeTypes = MapExtensions(allowedExtensions);

            // maxFileSize is still in megabytes here. It is converted to bytes only inside the
            // size check of the private overload.
            return await PickFile(maxFileSize, allowedMimeTypes);
        }

        /// <summary>
        /// Receives MIME types, not extensions. The array is passed to the picker unchanged.
        /// </summary>
        private async Task<FileData> PickFile(int maxFileSize, string[] allowedExtensions)
        {
            // PickerTitle is empty, and file types are given only for Android. The array passed in
            // is the whole filter this platform's picker applies.
            var options = new PickOptions()
            {
                PickerTitle = "",
                FileTypes = new FilePickerFileType(new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.Android, allowedExtensions }
                })
            };

            // Awaits the user's choice. The task completes once a file is chosen or the picker is
            // dismissed.
            var fileData = await FilePicker.PickAsync(options);

            // The picker returns null when the user cancels, and that null is passed back to the
            // caller.
            if (fileData == null)
            {
                return null;
            }

            // Reads the whole file into memory, so Content always holds the full bytes, even when
            // the size check fails.
            using (var stream = await fileData.OpenReadAsync())
            {
                // The buffer is sized from stream.Length, so the whole file is allocated as one
                // array before any size check runs.
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);

                // An oversized file is still returned. Callers must check IsValidFile rather than
                // relying on Content being empty.
                var fileDataResult = new FileData
                {
                    Content = bytes,
                    FileName = fileData.FileName,
                    FilePath = fileData.FullPath,
                    ContentType = fileData.ContentType,
                    ContentLength = bytes.Length,
                    IsValidFile = maxFileSize == 0 || stream.Length <= maxFileSize * 1048576
                };

                // Example: with maxFileSize 5, the limit is 5 * 1048576 = 5,242,880 bytes. A
                // 6,000,000-byte file then comes back with IsValidFile false but with Content
                // filled. With maxFileSize 0, any size is valid.
                return fileDataResult;
            }
        }

        /// <summary>
        /// Picks several files but reads none of them. Content stays null until GetFiles loads it,
        /// and only the sizes are checked here.
        /// </summary>
        public async Task<List<FileData>> PickFiles(int maxFileSize, List<string> allowedExtensions = null)
        {
            // Converted to bytes once, before the loop. For example, 10 becomes 10,485,760.
            maxFileSize *= 1048576;
            var allowedMimeTypes = MapExtensions(allowedExtensions);

            // Built the same way as in the single-file overload. Only the picker call that follows
            // differs.
            var options = new PickOptions()
            {
                PickerTitle = "",
                FileTypes = new FilePickerFileType(new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.Android, allowedMimeTypes }

                })
            };

            // The loop below treats each returned FullPath as a content URI if it starts with
            // "content", and as a file-system path otherwise.
            var fileData = await FilePicker.PickMultipleAsync(options);

            if (fileData == null)
            {
                // Cancel gives null, not an empty list.
                return null;
            }

            // Holds one FileData per picked item, in the order the picker returned them.
            var files = new List<FileData>();
            foreach (var file in fileData)
            {
                // Starts at zero and is set by exactly one of the two branches below.
                var length = (long)0;

                // Content URIs cannot be measured with FileInfo, so their size comes from the
                // descriptor's StatSize. Plain paths use the file system.
                if (file.FullPath.StartsWith("content"))
                {
                    // The descriptor is opened read-only ("r") just to read its size and is
                    // disposed right after, so no file contents are read here.
                    using (var sizeReader = Android.App.Application.Context.ContentResolver.OpenFileDescriptor(
                               Android.Net.Uri.Parse(file.FullPath), "r"))
                    {
                        length = sizeReader.StatSize;
                    }
                }
                else
                {
                    // For a plain path, FileInfo measures the file through the file system.
                    length = new FileInfo(file.FullPath).Length;
                }

                // IsValidFile compares the measured length with the byte limit worked out before
                // the loop. For example, with a limit of 10, a file of 10,485,761 bytes gets
                // false. A missing FileName is replaced by a generated unique string so that each
                // entry has a name.
                files.Add(new FileData
                {
                    Content = null,
                    FileName = file.FileName ?? StringExtensions.GenerateUniqueString(),
                    FilePath = file.FullPath,
                    ContentType = file.ContentType,
                    ContentLength = length,
                    IsValidFile = length <= maxFileSize
                });

            }

            // Files over the limit stay in the list with IsValidFile false, so filtering is left
            // to the caller. The caller can then pass the list to GetFiles to load Content.
            return files;
        }

        /// <summary>
        /// Fills Content on the given objects in place and returns the same list.
        /// </summary>
        public List<FileData> GetFiles(List<FileData> files)
        {
            // Every entry is loaded whatever its IsValidFile value, so an oversized file left in
            // the list is read in full.
            foreach (var file in files)
            {
                // A file that cannot be read keeps its previous Content, and the error goes to
                // telemetry. The loop carries on with the remaining files.
                try
                {
                    // FilePath is parsed in the form PickFiles stored it, which is the picker's
                    // FullPath.
                    var fileUri = Android.Net.Uri.Parse(file.FilePath);

                    // Content URIs are opened through the ContentResolver. Anything else,
                    // including a bare path with no scheme, is opened as a local file.
                    using (var stream = fileUri?.Scheme == "content"
                               ? Android.App.Application.Context.ContentResolver.OpenInputStream(fileUri)
                               : System.IO.File.OpenRead(file.FilePath))
                    {
                        // Copying into a MemoryStream reads until the end of the source, so
                        // loading does not depend on the source stream reporting its length.
                        using (var memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            // ToArray copies the buffered bytes into an array of exact length, and
                            // that array replaces any earlier Content on the object.
                            file.Content = memory.ToArray();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A container scope is opened only to resolve the telemetry service for this
                    // one error.
                    using (var scope = Core.Abstractions.Application.AppContainer.Instance.OpenScope())
                    {
                        // The service is resolved again for each failing file, so a list with
                        // several unreadable files opens one scope per failure.
                        var appHealthService = scope.Resolve<Diagnostics.Abstractions.ITelemetryService>();
                        // Only the exception is passed on. The file's path and name are not
                        // attached to the error.
                        appHealthService.TrackError(ex);
                    }
                }
            }

            // The returned list is the same instance that was passed in, so a caller holding
            // either reference sees the loaded Content.
            return files;
        }

        /// <summary>
        /// Translates extension or category keys into the MIME types the Android picker filters on.
        /// The lookup table is built afresh on every call.
        /// </summary>
        private string[] MapExtensions(List<string> extensions)
        {
            // Both the null case and the empty list return the single wildcard type, rather than
            // an empty filter.
            if (extensions == null || !extensions.Any())
                return ["*/*"];

            // Keys are matched with the default case-sensitive comparer, so they must be
            // lower-case. "PDF" does not match "pdf". Category keys such as "image" expand to
            // several MIME types.
            var map = new Dictionary<string, List<string>>()
            {
                { "image", new List<string>()
                    {
                        "image/bmp",
                        "image/gif",
                        "image/jpeg",
                        "image/png"
                    }
                },
                { "video", new List<string>()
                    {
                        "video/3gpp",
                        "video/x-ms-asf",
                        "video/x-msvideo",
                        "video/vnd.mpegurl",
                        "video/x-m4v",
                        "video/quicktime",
                        "video/mp4",
                        "video/mpeg"
                    }
                },
                { "audio", new List<string>()
                    {
                        "audio/x-mpegurl",
                        "audio/mp4a-latm",
                        "audio/x-mpeg",
                        "audio/mpeg",
                        "audio/ogg",
                        "audio/x-pn-realaudio",
                        "audio/x-wav",
                        "audio/x-ms-wma",
                        "audio/x-ms-wmv",
                        "audio/aiff",
                        "audio/midi"
                    }
                },
                { "text", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "txt", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "utf8", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "ut16", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "xml", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "cp", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "cpp", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "c++", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "cc", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "cxx", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "java", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "jav", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "js", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "jscript", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "javascript", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "dll", new List<string>()
                    {
                        "text/plain"
                    }
                },
                { "archive", new List<string>()
                    {
                        "application/java-archive",
                        "application/x-tar",
                        "application/x-compressed",
                        "application/x-rar-compressed",
                        "application/x-gtar",
                        "application/x-gzip",
                        "application/zip"
                    }
                },
                { "script", new List<string>()
                    {
                        "application/x-javascript",
                        "application/javascript",
                        "application/ecmascript",
                        "text/javascript",
                        "text/ecmascript",
                        "text/x-script.perl",
                        "application/x-pixclscript",
                        "text/x-script.phyton",
                        "application/postscript",
                        "text/x-script"
                    }
                },
                { "avi", new List<string>()
                    {
                        "video/x-msvideo"
                    }
                },
                { "wave", new List<string>()
                    {
                        "audio/x-wav"
                    }
                },
                { "wav", new List<string>()
                    {
                        "audio/x-wav"
                    }
                },
                { "mpg3", new List<string>()
                    {
                        "audio/x-mpeg"
                    }
                },
                { "mp3", new List<string>()
                    {
                        "audio/x-mpeg"
                    }
                },
                { "aiff", new List<string>()
                    {
                        "audio/aiff"
                    }
                },
                { "midi", new List<string>()
                    {
                        "audio/midi"
                    }
                },
                { "m3u", new List<string>()
                    {
                        "audio/x-mpegurl"
                    }
                },
                { "json", new List<string>()
                    {
                        "application/json"
                    }
                },
                { "pdf", new List<string>()
                    {
                        "application/pdf"
                    }
                },
                { "epub", new List<string>()
                    {
                        "application/epub+zip"
                    }
                },
                { "mpeg", new List<string>()
                    {
                        "video/mpeg"
                    }
                },
                { "mpg", new List<string>()
                    {
                        "video/mpeg"
                    }
                },
                { "m4a", new List<string>()
                    {
                        "audio/mp4a-latm"
                    }
                },
                { "mpg4", new List<string>()
                    {
                        "video/mp4"
                    }
                },
                { "mp4", new List<string>()
                    {
                        "video/mp4"
                    }
                },
                { "3gp", new List<string>()
                    {
                        "video/3gpp"
                    }
                },
                { "3gpp", new List<string>()
                    {
                        "video/3gpp"
                    }
                },
                { "3g2", new List<string>()
                    {
                        "video/3gpp2"
                    }
                },
                { "3gp2", new List<string>()
                    {
                        "video/3gpp2"
                    }
                },
                { "png", new List<string>()
                    {
                        "image/png"
                    }
                },
                { "gif", new List<string>()
                    {
                        "image/gif"
                    }
                },
                { "tiff", new List<string>()
                    {
                        "image/tiff"
                    }
                },
                { "jpg", new List<string>()
                    {
                        "image/jpeg"
                    }
                },
                { "jpeg", new List<string>()
                    {
                        "image/jpeg"
                    }
                },
                { "jp2", new List<string>()
                    {
                        "image/jp2"
                    }
                },
                { "bmp", new List<string>()
                    {
                        "image/bmp"
                    }
                },
                { "ico", new List<string>()
                    {
                        "image/x-icon"
                    }
                },
                { "svg", new List<string>()
                    {
                        "image/svg+xml"
                    }
                },
                { "raw", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "jar", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "bin", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "exe", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "app", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "psd", new List<string>()
                    {
                        "application/octet-stream"
                    }
                },
                { "zip", new List<string>()
                    {
                        "application/zip"
                    }
                },
                { "bz2", new List<string>()
                    {
                        "application/x-bzip2"
                    }
                },
                { "gz", new List<string>()
                    {
                        "application/x-gzip"
                    }
                },
                { "gzip", new List<string>()
                    {
                        "application/x-gzip"
                    }
                },
                { "gtar", new List<string>()
                    {
                        "application/x-gtar"
                    }
                },
                { "tar", new List<string>()
                    {
                        "application/x-tar"
                    }
                },
                { "rtf", new List<string>()
                    {
                        "application/rtf"
                    }
                },
                { "cer", new List<string>()
                    {
                        "application/x-x509-ca-cert"
                    }
                },
                { "ppt", new List<string>()
                    {
                        "application/vnd.ms-powerpoint"
                    }
                },
                { "doc", new List<string>()
                    {
                        "application/msword"
                    }
                },
                { "xls", new List<string>()
                    {
                        "application/vnd.ms-excel"
                    }
                },
                { "ai", new List<string>()
                    {
                        "application/postscript"
                    }
                }
            };

            // MIME types are collected in the order the keys are given, and each key's types
            // follow in table order.
            var result = new List<string>();
            // Unknown keys are skipped, so a list with no known keys gives an empty array.
            // Overlapping keys, such as "image" and "png", add the same MIME type twice.
            foreach (var extension in extensions)
            {
                // Lookup is by exact key, so a key with a leading dot such as ".pdf", or one with
                // surrounding spaces, finds nothing and is skipped.
                if (map.TryGetValue(extension, out var values))
                {
                    // Example: ["image", "pdf", "xyz"] adds the four image types, then
                    // "application/pdf", and nothing for "xyz", which gives five entries.
                    result.AddRange(values);
                }
            }

            // The caller puts this array into FilePickerFileType under Android as the list of
            // accepted MIME types.
            return result.ToArray();
        }
    }
}
