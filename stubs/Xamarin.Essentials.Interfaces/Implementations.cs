// Stand-in for the Xamarin.Essentials.Implementation classes of Xamarin.Essentials.Interfaces: each hands on to the static Xamarin.Essentials class.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class AppInfoImplementation : IAppInfo
    {
        public string Name => AppInfo.Name;

        public string PackageName => AppInfo.PackageName;

        public string VersionString => AppInfo.VersionString;

        public string BuildString => AppInfo.BuildString;
    }

    public class BrowserImplementation : IBrowser
    {
        public Task OpenAsync(string uri) => Browser.OpenAsync(uri);

        public Task OpenAsync(Uri uri) => Browser.OpenAsync(uri);

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Browser.OpenAsync(uri, options);
    }

    public class ConnectivityImplementation : IConnectivity
    {
        public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add => Connectivity.ConnectivityChanged += value;
            remove => Connectivity.ConnectivityChanged -= value;
        }
    }

    public class DeviceInfoImplementation : IDeviceInfo
    {
        public DevicePlatform Platform => DeviceInfo.Platform;

        public DeviceType DeviceType => DeviceInfo.DeviceType;

        public string Model => DeviceInfo.Model;

        public string Name => DeviceInfo.Name;

        public string VersionString => DeviceInfo.VersionString;
    }

    public class EmailImplementation : IEmail
    {
        public Task ComposeAsync(EmailMessage message) => Email.ComposeAsync(message);
    }

    public class FileSystemImplementation : IFileSystem
    {
        public string AppDataDirectory => FileSystem.AppDataDirectory;
    }

    public class GeolocationImplementation : IGeolocation
    {
        public Task<Location> GetLocationAsync() => Geolocation.GetLocationAsync();

        public Task<Location> GetLocationAsync(GeolocationRequest request) => Geolocation.GetLocationAsync(request);
    }

    public class LauncherImplementation : ILauncher
    {
        public Task OpenAsync(string uri) => Launcher.OpenAsync(uri);

        public Task OpenAsync(Uri uri) => Launcher.OpenAsync(uri);

        public Task<bool> TryOpenAsync(string uri) => Launcher.TryOpenAsync(uri);

        public Task<bool> TryOpenAsync(Uri uri) => Launcher.TryOpenAsync(uri);
    }

    public class MainThreadImplementation : IMainThread
    {
        public bool IsMainThread => MainThread.IsMainThread;

        public void BeginInvokeOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);

        public Task InvokeOnMainThreadAsync(Action action) => MainThread.InvokeOnMainThreadAsync(action);

        public Task InvokeOnMainThreadAsync(Func<Task> funcTask) => MainThread.InvokeOnMainThreadAsync(funcTask);

        public Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => MainThread.InvokeOnMainThreadAsync(funcTask);
    }

    public class PhoneDialerImplementation : IPhoneDialer
    {
        public void Open(string number) => PhoneDialer.Open(number);
    }

    public class PreferencesImplementation : IPreferences
    {
        public bool ContainsKey(string key) => Preferences.ContainsKey(key);

        public void Remove(string key) => Preferences.Remove(key);

        public void Clear() => Preferences.Clear();

        public string Get(string key, string defaultValue) => Preferences.Get(key, defaultValue);

        public bool Get(string key, bool defaultValue) => Preferences.Get(key, defaultValue);

        public int Get(string key, int defaultValue) => Preferences.Get(key, defaultValue);

        public double Get(string key, double defaultValue) => Preferences.Get(key, defaultValue);

        public float Get(string key, float defaultValue) => Preferences.Get(key, defaultValue);

        public long Get(string key, long defaultValue) => Preferences.Get(key, defaultValue);

        public DateTime Get(string key, DateTime defaultValue) => Preferences.Get(key, defaultValue);

        public void Set(string key, string value) => Preferences.Set(key, value);

        public void Set(string key, bool value) => Preferences.Set(key, value);

        public void Set(string key, int value) => Preferences.Set(key, value);

        public void Set(string key, double value) => Preferences.Set(key, value);

        public void Set(string key, float value) => Preferences.Set(key, value);

        public void Set(string key, long value) => Preferences.Set(key, value);

        public void Set(string key, DateTime value) => Preferences.Set(key, value);
    }

    public class SecureStorageImplementation : ISecureStorage
    {
        public Task<string> GetAsync(string key) => SecureStorage.GetAsync(key);

        public Task SetAsync(string key, string value) => SecureStorage.SetAsync(key, value);

        public bool Remove(string key) => SecureStorage.Remove(key);

        public void RemoveAll() => SecureStorage.RemoveAll();
    }
}
