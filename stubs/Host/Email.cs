// Part of the host stand-in for the phone/Android head: opening the phone's e-mail app.
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace Host
{
    /// <summary>Opening the mail app is recorded with the chooser's title.</summary>
    public sealed class OpenEmailAppService : IOpenEmailAppService
    {
        public static List<string> Opened { get; } = new List<string>();

        public void OpenMail(string title)
        {
            lock (Opened)
                Opened.Add(title);
        }
    }
}
