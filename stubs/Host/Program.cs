// Part of the host stand-in (the phone and its Android head): the command line, reading the user's acts from stdin.
using System;

namespace Host
{
    public static partial class Program
    {
        const string Usage = "acts: tap <text|n> | type <n|placeholder> <text> | done <n|placeholder> | pick <n> <index> | toggle <n> | answer <yyyy-MM-dd> <HH:mm> (the next date/time picker; either alone) | scroll [n] | back | tab <title|n> | link <uri> | sleep | resume | offline | online | screen | quit (start with --offline: no network at first)";

        /// <summary>Starts the app through the head (AppStart.cs); leaves screen null while that file is out of the build.</summary>
        static partial void StartApp(ref string screen);

        public static int Main(string[] args)
        {
            if (Array.IndexOf(args, "--offline") >= 0) Xamarin.Essentials.Connectivity.NetworkAccess = Xamarin.Essentials.NetworkAccess.None;
            string first = null;
            StartApp(ref first);
            if (first == null)
            {
                Console.Error.WriteLine("the app is not wired in yet: it waits for GalroNex.Pantheon App/AppSetup\n" + Usage);
                return 2;
            }
            Console.WriteLine(first);
            for (string line; !HostPlatform.QuitRequested && (line = Console.ReadLine()) != null;)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                string[] parts = line.Split(' ', 2);
                string rest = parts.Length > 1 ? parts[1].Trim() : "";
                string[] two = rest.Split(' ', 2);
                string arg2 = two.Length > 1 ? two[1] : "";
                Console.WriteLine("> " + line);
                try
                {
                    string screen = parts[0].ToLowerInvariant() switch
                    {
                        "tap" or "toggle" => Screen.Tap(rest),
                        "type" => Screen.Type(two[0], arg2),
                        "pick" => Screen.Pick(two[0], int.Parse(arg2)),
                        "done" => Screen.Done(rest),
                        "answer" => Screen.Answer(rest),
                        "scroll" => Screen.Scroll(rest.Length == 0 ? 0 : int.Parse(rest)),
                        "back" => Screen.Back(),
                        "tab" => Screen.Tab(rest),
                        "link" => Screen.Link(rest),
                        "sleep" => Screen.Sleep(),
                        "resume" => Screen.Resume(),
                        "offline" => Screen.Network(false),
                        "online" => Screen.Network(true),
                        "screen" => Screen.Text,
                        "quit" => null,
                        _ => Usage,
                    };
                    if (screen == null) break;
                    Console.WriteLine(screen);
                }
                catch (Exception e) { Console.WriteLine("!! " + e.Message); }
            }
            return 0;
        }
    }
}
