// Part of the host stand-in for the phone/Android head: what MainActivity and its ApplicationInitializer set up before the app is built.
using System;
using System.IO;
using GalroNex.Pantheon.Brands;
using MonkeyCache.FileStore;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Essentials;

namespace Host
{
    public static class Head
    {
        /// <summary>Environment variable naming the app's data folder; unset, each run gets a fresh one under the temp folder.</summary>
        public const string DataVariable = "PANTHEON_HOST_DATA";

        /// <summary>The app's private data folder (Xamarin.Essentials' AppDataDirectory), set by Prepare.</summary>
        public static string DataDirectory { get; private set; }

        /// <summary>The data folder, the cache's application id, the toolkit and the Forms platform; once per process.</summary>
        public static void Prepare()
        {
            if (DataDirectory != null) return;
            DataDirectory = Environment.GetEnvironmentVariable(DataVariable)
                ?? Path.Combine(Path.GetTempPath(), "pantheon-host", DateTime.UtcNow.ToString("yyyyMMdd-HHmmss") + "-" + Environment.ProcessId);
            Directory.CreateDirectory(DataDirectory);
            FileSystem.AppDataDirectory = DataDirectory;
            // On the phone the app's local application data is private to it: here it is the data folder too (MonkeyCache keeps its files there).
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            if (new WhiteLabelingService().TryGetStringValue("BarrelApplicationIdKey", out var barrelId))
                Barrel.ApplicationId = barrelId;
            XCT.Init();
            HostPlatform.Init();
        }
    }
}
