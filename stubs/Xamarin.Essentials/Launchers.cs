// Stand-in for Xamarin.Essentials Browser, Launcher, Email, PhoneDialer and Clipboard: only the members this app calls; what is opened is recorded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    [Flags]
    public enum BrowserLaunchFlags
    {
        None = 0,
        LaunchAdjacent = 1,
        PresentAsPageSheet = 2,
        PresentAsFormSheet = 4
    }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }

        public BrowserLaunchFlags Flags { get; set; }

        public Color? PreferredControlColor { get; set; }
    }

    public static class Browser
    {
        /// <summary>Every address opened, in order, for a host or test to read.</summary>
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri), new BrowserLaunchOptions());

        public static Task OpenAsync(Uri uri) => OpenAsync(uri, new BrowserLaunchOptions());

        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            Record(Opened, uri ?? throw new ArgumentNullException(nameof(uri)));
            return Task.FromResult(true);
        }

        internal static void Record<T>(List<T> list, T item)
        {
            lock (list)
                list.Add(item);
        }
    }

    public static class Launcher
    {
        /// <summary>Every address opened, in order, for a host or test to read.</summary>
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task OpenAsync(string uri) => TryOpenAsync(uri);

        public static Task OpenAsync(Uri uri) => TryOpenAsync(uri);

        public static Task<bool> TryOpenAsync(string uri) => TryOpenAsync(new Uri(uri));

        public static Task<bool> TryOpenAsync(Uri uri)
        {
            Browser.Record(Opened, uri ?? throw new ArgumentNullException(nameof(uri)));
            return Task.FromResult(true);
        }
    }

    public class EmailMessage
    {
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        /// <summary>Every message handed to the mail app, in order, for a host or test to read.</summary>
        public static List<EmailMessage> Opened { get; } = new List<EmailMessage>();

        public static Task ComposeAsync(EmailMessage message)
        {
            Browser.Record(Opened, message ?? new EmailMessage());
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        /// <summary>Every number dialled, in order, for a host or test to read.</summary>
        public static List<string> Opened { get; } = new List<string>();

        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));
            Browser.Record(Opened, number);
        }
    }

    public static class Clipboard
    {
        static string text;

        public static Task SetTextAsync(string value)
        {
            text = value;
            return Task.CompletedTask;
        }

        public static Task<string> GetTextAsync() => Task.FromResult(text);
    }
}
