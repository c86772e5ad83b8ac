// Stand-in for Xamarin.Essentials DeviceInfo, DeviceDisplay and AppInfo: only the members this app calls, describing an Android phone.
using System;
using System.Reflection;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform)
        {
            if (string.IsNullOrEmpty(devicePlatform))
                throw new ArgumentException("A device platform needs a name.", nameof(devicePlatform));
            this.devicePlatform = devicePlatform;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));

        public static DevicePlatform iOS { get; } = new DevicePlatform(nameof(iOS));

        public static DevicePlatform Create(string devicePlatform) => new DevicePlatform(devicePlatform);

        public bool Equals(DevicePlatform other) => string.Equals(devicePlatform, other.devicePlatform, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => devicePlatform == null ? 0 : devicePlatform.GetHashCode();

        public override string ToString() => devicePlatform ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public enum DeviceType
    {
        Unknown = 0,
        Physical = 1,
        Virtual = 2
    }

    /// <summary>The phone this host plays; a host may set any property.</summary>
    public static class DeviceInfo
    {
        public static DevicePlatform Platform { get; set; } = DevicePlatform.Android;

        public static DeviceType DeviceType { get; set; } = DeviceType.Physical;

        public static string Model { get; set; } = "Pixel 7";

        public static string Name { get; set; } = "Pixel 7";

        public static string VersionString { get; set; } = "13";
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        /// <summary>Pixels.</summary>
        public double Width { get; }

        /// <summary>Pixels.</summary>
        public double Height { get; }

        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A 1080 x 2400 portrait phone screen at 420 dpi; a host may set another.</summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(1080, 2400, 2.625);
    }

    /// <summary>The installed app; a host may set any property.</summary>
    public static class AppInfo
    {
        public static string Name { get; set; } = Assembly.GetEntryAssembly()?.GetName().Name ?? "App";

        public static string PackageName { get; set; } = Name;

        public static string VersionString { get; set; } = "1.0.0";

        public static string BuildString { get; set; } = "1";
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }

        public FeatureNotSupportedException(string message)
            : base(message)
        {
        }
    }
}
