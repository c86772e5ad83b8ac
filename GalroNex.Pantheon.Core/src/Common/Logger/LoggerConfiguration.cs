using System;
using System.IO;
using System.Text;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Microsoft.AppCenter.Crashes;
using NLog;
using NLog.Config;
using NLog.Targets;
using ILogger = NLog.ILogger;
using LogLevel = NLog.LogLevel;

namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Logger configuration with NLog AppCenter wrapper
    /// </summary>
    public sealed class LoggerConfiguration : ILoggerConfiguration, IEnableLogger
    {
        #region Consts

        /// <summary>
        /// Fixed file name; the full path also depends on the configured app directory and the app
        /// subdirectory.
        /// </summary>
        private const string LogFileName = "mobile-logs.log";
        /// <summary>
        /// Archive after reaching 3 MB file size
        /// </summary>
        private const long ArchiveLoggerAfterBytesMaxLimit = 3000000;

        #endregion

        #region Members

        /// <summary>
        /// Private member holding FilePath for the Log file
        /// </summary>
        private readonly string _filePath;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerConfiguration" /> class.
        /// </summary>
        /// <param name="configuration">The configuration file for the Logger configuration implementation</param>
        public LoggerConfiguration(IConfiguration configuration)
        {
            var filePath = configuration.GetString(ApplicationConstants.AppDirectory);
            // Built once, so the file NLog writes and the file GetLogFileContent reads are always
            // the same path.
            _filePath = Path.Combine(filePath, ApplicationConstants.DalvivanAppDirectory, LogFileName);

            // Bound once here, so callers always receive the same delegate instance.
            GetErrorLogs = GetAppCenterErrorLogs;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize NLog logger
        /// </summary>
        /// <returns>Returns initialized <see cref="ILogger"/></returns>
        public ILogger Initialize()
        {
            var loggerConfig = new LoggingConfiguration();

            // Rolls over above 3,000,000 bytes and keeps at most 2 archives, so the live file plus
            // archives stay under about 9 MB. AutoFlush with KeepFileOpen = false closes the file
            // after each write, so GetLogFileContent can read it while logging continues.
            var fileTarget =
                new FileTarget(Constants.LOGGER_FILE_TARGET_NAME)
                {
                    FileName = _filePath,
                    MaxArchiveFiles = 2,
                    EnableFileDelete = true,
                    Layout = Constants.LOGGER_LAYOUT,
                    ArchiveEvery = FileArchivePeriod.None,
                    AutoFlush = true,
                    KeepFileOpen = false,
                    ArchiveNumbering = ArchiveNumberingMode.Rolling,
                    CreateDirs = true,
                    ConcurrentWrites = false,
                    Encoding = Encoding.UTF8,
                    ArchiveAboveSize = ArchiveLoggerAfterBytesMaxLimit
                };

            // Debug through Fatal reach the file; Trace entries are dropped.
            loggerConfig.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget, Constants.LOGGER_RULE_NAME_DEFAULT);

            ApplyConfiguration(loggerConfig);

            return LogManager.GetCurrentClassLogger();
        }

        private static void ApplyConfiguration(LoggingConfiguration loggerConfig)
        {
            // Replaces the global NLog configuration, so calling Initialize again discards any
            // targets set up before.
            LogManager.Configuration = loggerConfig;
        }

        /// <summary>
        /// Method that will get log file content and return it as a byte array
        /// </summary>
        /// <returns>Returning log file content as byte array of elements</returns>
        public byte[] GetLogFileContent()
        {
            try
            {
                byte[] fileContent;
                // A missing file returns a readable message instead of an empty array, so the
                // attachment always has content.
                if (File.Exists(_filePath))
                {
                    fileContent = File.ReadAllBytes(_filePath);
                }
                else
                {
                    fileContent = Encoding.UTF8.GetBytes(Constants.LOGGER_FILE_NOT_FOUND_ERROR + _filePath);
                }

                this.Log().Info($"TotalBytes sent from user generated log: {fileContent.Length}");

                return fileContent;
            }
            catch (Exception exception)
            {
                // Read failures never escape; the error text becomes the content, so the crash
                // report still gets an attachment.
                return Encoding.UTF8.GetBytes(string.Format(Constants.LOGGER_CANNOT_READ_FILE_ERROR, _filePath, exception));
            }
        }

        /// <summary>
        /// Delegate method that will map any exception to list of App Center Error Logs
        /// </summary>
        /// <param name="exception">Exception taht we are going to map to App Center Error Log</param>
        /// <returns>Returns an collection with App Center Error Logs</returns>
        public Func<Exception, ErrorAttachmentLog[]> GetErrorLogs { get; }

        /// <summary>
        /// Method that will get Error Logs available for App Center crashes report
        /// </summary>
        /// <param name="exception">Exception that was thrown</param>
        /// <returns>Returns mapped <see cref="ErrorAttachmentLog"/> array</returns>
        private ErrorAttachmentLog[] GetAppCenterErrorLogs(Exception exception)
        {
            // Only SendLogException attaches the log file; every other exception gets an empty
            // array and no attachment.
            if (exception is SendLogException)
            {
                byte[] errorLog = GetLogFileContent();

                return new[]
                {
                    ErrorAttachmentLog.AttachmentWithBinary(errorLog, Constants.LOGGER_ERROR_LOG_NAME, Constants.LOGGER_ERROR_LOG_CONTENT_TYPE)
                };
            }

            return new ErrorAttachmentLog[] { };
        }

        #endregion
    }
}
