// Part of the host stand-in for the phone/Android head: saving a download where the user chooses, here a folder the host sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Files;

namespace Host
{
    /// <summary>Writes each file under Folder by its name and records the path.</summary>
    public sealed class DownloadsManager : IDownloadsManager
    {
        /// <summary>Where downloads go; by default "Downloads" under the app's data folder.</summary>
        public static string Folder { get; set; }

        /// <summary>Every file saved, in order.</summary>
        public static List<string> Saved { get; } = new List<string>();

        public async Task SaveFile(FileData fileData)
        {
            var folder = Folder ?? Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Downloads");
            Directory.CreateDirectory(folder);
            var name = string.IsNullOrEmpty(fileData.FileName) ? "download" : Path.GetFileName(fileData.FileName);
            var path = Path.Combine(folder, name);
            await File.WriteAllBytesAsync(path, fileData.Content ?? Array.Empty<byte>());
            lock (Saved)
                Saved.Add(path);
        }
    }
}
