// Stand-in for Xamarin.Essentials.Interfaces (not served by any registry here): only the interfaces and members this app uses.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials.Interfaces
{
    public interface IAppInfo
    {
        string Name { get; }

        string PackageName { get; }

        string VersionString { get; }

        string BuildString { get; }
    }

    public interface IBrowser
    {
        Task OpenAsync(string uri);

        Task OpenAsync(Uri uri);

        Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options);
    }

    public interface IConnectivity
    {
        NetworkAccess NetworkAccess { get; }

        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public interface IDeviceInfo
    {
        DevicePlatform Platform { get; }

        DeviceType DeviceType { get; }

        string Model { get; }

        string Name { get; }

        string VersionString { get; }
    }

    public interface IEmail
    {
        Task ComposeAsync(EmailMessage message);
    }

    public interface IFileSystem
    {
        string AppDataDirectory { get; }
    }

    public interface IGeolocation
    {
        Task<Location> GetLocationAsync();

        Task<Location> GetLocationAsync(GeolocationRequest request);
    }

    public interface ILauncher
    {
        Task OpenAsync(string uri);

        Task OpenAsync(Uri uri);

        Task<bool> TryOpenAsync(string uri);

        Task<bool> TryOpenAsync(Uri uri);
    }

    public interface IMainThread
    {
        bool IsMainThread { get; }

        void BeginInvokeOnMainThread(Action action);

        Task InvokeOnMainThreadAsync(Action action);

        Task InvokeOnMainThreadAsync(Func<Task> funcTask);

        Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask);
    }

    public interface IPhoneDialer
    {
        void Open(string number);
    }

    public interface IPreferences
    {
        bool ContainsKey(string key);

        void Remove(string key);

        void Clear();

        string Get(string key, string defaultValue);

        bool Get(string key, bool defaultValue);

        int Get(string key, int defaultValue);

        double Get(string key, double defaultValue);

        float Get(string key, float defaultValue);

        long Get(string key, long defaultValue);

        DateTime Get(string key, DateTime defaultValue);

        void Set(string key, string value);

        void Set(string key, bool value);

        void Set(string key, int value);

        void Set(string key, double value);

        void Set(string key, float value);

        void Set(string key, long value);

        void Set(string key, DateTime value);
    }

    public interface ISecureStorage
    {
        Task<string> GetAsync(string key);

        Task SetAsync(string key, string value);

        bool Remove(string key);

        void RemoveAll();
    }
}
