namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Fixed strings of the app's logging: the log file target and layout, the log category and
    /// the formats of the navigation and command entries.
    /// </summary>
    public static class Constants
    {
        public const string LOGGER_FILE_TARGET_NAME = "logfile";
        public const string LOGGER_LAYOUT = "${longdate} ${level:uppercase=true} ${logger} ${message} ${exception:format=tostring}";
        public const string LOGGER_RULE_NAME_DEFAULT = "*";
        public const string LOGGER_FILE_NOT_FOUND_ERROR = "Log file not found: ";
        public const string LOGGER_CANNOT_READ_FILE_ERROR = "Cannot read log file {0}: {1}";
        public const string LOGGER_ERROR_LOG_NAME = "mobile-logs.log";
        public const string LOGGER_ERROR_LOG_CONTENT_TYPE = "text/plain";
        public const string DEFAULT_LOGGER_PROPERTY = "Navigation";
        public const string PARAMETER_NAVIGATION = " with parameters:";
        public const string EMPTY_NAVIGATION = " without parameters";
        public const string ITEM_FORMAT = "{0}: {1}";
        public const string COMMAND_EXECUTING_WITH_TITLE = "Executing command {0} with parameter";
        public const string COMMAND_EXECUTING_WITHOUT_TITLE = "Executing command {0}";
    }
}
