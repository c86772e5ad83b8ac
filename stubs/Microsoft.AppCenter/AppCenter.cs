// Stand-in for Microsoft.AppCenter's AppCenter (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// The analytics service's entry point, kept in memory: the secret it was started with, the
    /// services started and the user id set. Like the SDK, it is configured once: a later Start
    /// keeps the first secret and only adds services not yet started.
    /// </summary>
    public static class AppCenter
    {
        private static readonly object Gate = new object();
        private static readonly List<Type> Services = new List<Type>();

        public static string AppSecret { get; private set; }

        public static string UserId { get; private set; }

        public static IReadOnlyList<Type> StartedServices
        {
            get
            {
                lock (Gate)
                {
                    return Services.ToArray();
                }
            }
        }

        public static void Start(string appSecret, params Type[] services)
        {
            // Like the SDK, an empty secret starts nothing.
            if (string.IsNullOrEmpty(appSecret))
            {
                return;
            }

            lock (Gate)
            {
                AppSecret ??= appSecret;

                foreach (var service in services ?? Array.Empty<Type>())
                {
                    if (service != null && !Services.Contains(service))
                    {
                        Services.Add(service);
                    }
                }
            }
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Whether Start has started the service of the given type (used by Analytics and Crashes,
        /// which, like the SDK's, drop what they are sent before that).
        /// </summary>
        public static bool IsStarted(Type service)
        {
            lock (Gate)
            {
                return Services.Contains(service);
            }
        }
    }
}
