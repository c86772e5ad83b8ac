/*
 * Sets up and returns an NLog logger, builds App Center crash attachments for an exception, and
 * returns log file bytes.
 */
using System;
using Microsoft.AppCenter.Crashes;
using NLog;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    public interface ILoggerConfiguration
    {
        Func<Exception, ErrorAttachmentLog[]> GetErrorLogs { get; }

        ILogger Initialize();

        byte[] GetLogFileContent();
    }
}
