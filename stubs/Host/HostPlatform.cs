// Part of the host stand-in (the phone and its Android head): the headless Forms platform (main loop, timers, device).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    /// <summary>The phone's main thread: one thread draining a queue; async continuations come back to it.</summary>
    public sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int busy, operations;
        long lastWork = Environment.TickCount64;

        public event Action AfterEach;
        public event Action<Exception> Error;

        public MainLoop()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>Queues work; background work (timers, animation ticks) does not keep the loop from being idle.</summary>
        public void Post(Action action, bool background = false)
        {
            if (!background) Interlocked.Exchange(ref lastWork, Environment.TickCount64);
            queue.Add(background ? action : () => { Interlocked.Exchange(ref lastWork, Environment.TickCount64); action(); });
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });
        public override void OperationStarted() => Interlocked.Increment(ref operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref operations);
        public override SynchronizationContext CreateCopy() => this;

        public T Invoke<T>(Func<T> f)
        {
            if (IsMainThread) return f();
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(() => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } });
            return done.Task.GetAwaiter().GetResult();
        }

        public void Invoke(Action a) => Invoke(() => { a(); return 0; });

        void Run()
        {
            SetSynchronizationContext(this);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                Volatile.Write(ref busy, 1);
                try { action(); AfterEach?.Invoke(); }
                catch (Exception e) { Error?.Invoke(e); }
                Volatile.Write(ref busy, 0);
            }
        }

        /// <summary>Waits until the queue is empty and quiet: 50 ms with no async void work running, 500 ms otherwise
        /// (that work then awaits something slow or the user). Returns false when timeoutMs passed first.</summary>
        public bool WaitIdle(int timeoutMs = 5000)
        {
            long end = Environment.TickCount64 + timeoutMs;
            while (Environment.TickCount64 < end)
            {
                long quiet = Environment.TickCount64 - Interlocked.Read(ref lastWork);
                bool empty = queue.Count == 0 && Volatile.Read(ref busy) == 0;
                if (empty && quiet >= (Volatile.Read(ref operations) > 0 ? 500 : 50)) return true;
                Thread.Sleep(10);
            }
            return false;
        }
    }

    /// <summary>Sets up Forms the way Forms.Init does on the phone, for a screen without native views.</summary>
    public static class HostPlatform
    {
        public static MainLoop Loop { get; private set; }
        public static readonly List<Uri> OpenedUris = new List<Uri>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        public const double ScreenWidth = 360, ScreenHeight = 760;

        public static void Init()
        {
            if (Loop != null) return;
            Loop = new MainLoop();
            Loop.Error += e => { lock (Errors) Errors.Add(e); Console.Error.WriteLine("!! unhandled on main thread: " + e); };
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }
    }

    sealed class PlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        public bool IsInvokeRequired => !HostPlatform.Loop.IsMainThread;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => HostPlatform.Loop.Post(action);
        public Ticker CreateTicker() => new HostTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken token) => http.GetStreamAsync(uri, token);
        public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore();
        public void OpenUriAction(Uri uri) { lock (HostPlatform.OpenedUris) HostPlatform.OpenedUris.Add(uri); }
        public void QuitApplication() => HostPlatform.QuitRequested = true;

        // Android's sizes in dp for the named font sizes.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16,
            NamedSize.Caption => 12, _ => 14,
        };

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => HostPlatform.Loop.Post(() =>
            {
                if (callback()) timer.Change(interval, Timeout.InfiniteTimeSpan); else timer.Dispose();
            }, background: true), null, interval, Timeout.InfiniteTimeSpan);
        }

        // A native view's size from its text: 0.55 em per character, wrapped to the width, 1.3 em per line.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            (string text, double font, double minHeight) = view switch
            {
                Label l => (l.FormattedText?.ToString() ?? l.Text, l.FontSize, 0.0),
                Button b => (b.Text, b.FontSize, 48.0),
                Entry e => (string.IsNullOrEmpty(e.Text) ? e.Placeholder : e.Text, e.FontSize, 45.0),
                Editor e => (string.IsNullOrEmpty(e.Text) ? e.Placeholder : e.Text, e.FontSize, 45.0),
                SearchBar s => (s.Text ?? s.Placeholder, s.FontSize, 45.0),
                Picker p => (p.SelectedItem?.ToString() ?? p.Title, p.FontSize, 45.0),
                Switch _ => ("", 14.0, 30.0),
                _ => (null, 14.0, 40.0),
            };
            if (text == null) return new SizeRequest(new Size(40, 40));
            var size = MeasureText(text, font, widthConstraint);
            return new SizeRequest(new Size(size.Width, Math.Max(minHeight, size.Height)));
        }

        /// <summary>Text's size at a font size, wrapped to the width when one is given.</summary>
        internal static Size MeasureText(string text, double font, double widthConstraint)
        {
            if (font <= 0) font = 14;
            double width = (text ?? "").Length * font * 0.55, lines = Math.Max(1, (text ?? "").Split('\n').Length);
            if (!double.IsInfinity(widthConstraint) && widthConstraint > 0 && width > widthConstraint)
            {
                lines = Math.Ceiling(width / widthConstraint);
                width = widthConstraint;
            }
            return new Size(width, lines * font * 1.3);
        }
    }

    /// <summary>Animation ticks every 16 ms on the main loop.</summary>
    sealed class HostTicker : Ticker
    {
        Timer timer;
        protected override void EnableTimer() =>
            timer = new Timer(_ => HostPlatform.Loop.Post(() => SendSignals(), background: true), null, 16, 16);
        protected override void DisableTimer() { timer?.Dispose(); timer = null; }
    }

    /// <summary>A phone-sized portrait screen: 360 x 760 dp at 3x.</summary>
    sealed class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(HostPlatform.ScreenWidth * 3, HostPlatform.ScreenHeight * 3);
        public override Size ScaledScreenSize => new Size(HostPlatform.ScreenWidth, HostPlatform.ScreenHeight);
        public override double ScalingFactor => 3;
    }

    /// <summary>The styles Android offers under Device.Styles keys.</summary>
    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var dictionary = new ResourceDictionary();
            void Add(string key, double size) =>
                dictionary[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            Add(Device.Styles.TitleStyleKey, 24);
            Add(Device.Styles.SubtitleStyleKey, 16);
            Add(Device.Styles.BodyStyleKey, 16);
            Add(Device.Styles.CaptionStyleKey, 12);
            Add(Device.Styles.ListItemTextStyleKey, 16);
            Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return dictionary;
        }
    }

    /// <summary>The app's private storage: a folder under the app's data folder (the temp folder before Head.Prepare).</summary>
    sealed class UserStore : IIsolatedStorageFile
    {
        static string root => Path.Combine(Head.DataDirectory ?? Path.GetTempPath(), "host-user-store");
        static string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
