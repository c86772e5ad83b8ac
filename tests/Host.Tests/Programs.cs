// Test helper: starts the backend stand-in and the host (with the app) as processes and drives the host with the user's acts.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    static class Programs
    {
        static readonly string Root = FindRoot();
        static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Pantheon.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static Process Start(string project, string arguments, Action<ProcessStartInfo> setup = null)
        {
            var dll = Path.Combine(Root, "stubs", project, "bin", Configuration, "net10.0", project + ".dll");
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" {arguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dll),
            };
            setup?.Invoke(info);
            return Process.Start(info);
        }
    }

    /// <summary>The backend stand-in on the address the app's settings name, with its seeded store; one for the test class.</summary>
    public sealed class Backend : IDisposable
    {
        /// <summary>The backend's address, the one the app's settings name; tests call its test routes there.</summary>
        public const string Address = "http://127.0.0.1:5080";

        readonly Process process = Programs.Start("PantheonApi", "--urls " + Address);

        public Backend()
        {
            using var http = new HttpClient();
            for (int i = 0; i < 100; i++)
            {
                try { if (http.GetAsync(Address + "/Languages").Result.IsSuccessStatusCode) return; }
                catch (AggregateException) { }
                Thread.Sleep(200);
            }
            throw new InvalidOperationException("the backend stand-in did not start");
        }

        public void Dispose()
        {
            process.Kill(true);
            process.WaitForExit(); // the next test class's backend takes the same address
            process.Dispose();
        }
    }

    /// <summary>The phone with the app, freshly installed: acts go in, the screen comes back as text.</summary>
    public sealed class Phone : IDisposable
    {
        readonly string data = Directory.CreateTempSubdirectory("pantheon-phone-").FullName;

        /// <summary>The phone's data folder (the app's files, its downloads).</summary>
        public string Data => data;
        readonly StringBuilder output = new StringBuilder();
        readonly Process process;

        /// <param name="arguments">the host's start arguments (--offline: no network at first)</param>
        public Phone(string arguments = "")
        {
            process = Programs.Start("Host", arguments, info => info.Environment["PANTHEON_HOST_DATA"] = data);
            process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>Runs a test that books today: the booking page offers the rest of the day up to 23:00 on the phone's
        /// clock, so in the day's last hour the phones started keep a clock two hours ahead.</summary>
        public static void BeforeElevenPm(Action test)
        {
            var zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", DateTime.UtcNow.Hour < 23 ? "UTC" : "Etc/GMT-2"); // the phones started take it
            try
            {
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
            }
        }

        /// <summary>A fresh phone with the seeded user (Alex Morgan) signed in, on Home with its bookings loaded.</summary>
        public static Phone SignedIn()
        {
            var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "NORTHWIND STUDIO LTD");
            phone.WaitFor(" · 9001"); // Home's bookings (the first three, each with its reference number) load after the account line: a tap before that finds no row
            return phone;
        }

        /// <summary>Does the act (tap, type, tab, back ...) and waits until the screen shows text.</summary>
        public string Act(string act, string text)
        {
            int from;
            lock (output) from = output.Length;
            process.StandardInput.WriteLine(act);
            return WaitFor(text, from);
        }

        /// <summary>Looks at the screen until it shows text; fails after 60 s.</summary>
        public string WaitFor(string text, int from = 0)
        {
            var end = DateTime.UtcNow.AddSeconds(60);
            string screen = "";
            while (DateTime.UtcNow < end)
            {
                lock (output) screen = output.ToString(from, output.Length - from);
                int last = screen.LastIndexOf("\n> ", StringComparison.Ordinal);
                if (last >= 0) screen = screen.Substring(last);
                if (screen.Contains(text)) return screen;
                lock (output) from = output.Length;
                process.StandardInput.WriteLine("screen");
                Thread.Sleep(300);
            }
            Assert.Fail($"the screen never showed '{text}'; it shows:\n{screen}");
            return screen;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill(true);
            process.Dispose();
            Directory.Delete(data, true);
        }
    }
}
