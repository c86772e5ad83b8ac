namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// The server's formats of a service's time of day and of a date and time, read with the
    /// culture named here.
    /// </summary>
    internal static class DateTimeExtensions
    {
        public const string TimeFormat = "HH:mm";
        public const string ISO_8601Format = "yyyy-MM-ddTHH:mm:ss";
        public const string CultureInfo = "en-US";
    }
}
