using GalroNex.Pantheon.Models.Models.Permissions;

namespace GalroNex.Pantheon.Models.Security
{
    /// <summary>
    /// Permission keys under the names the bookings list checks; each is the API key of its PermissionsKeys twin.
    /// </summary>
    public static class SecurityPermissions
    {
        public const string DownloadBookingsUtilisationReport = PermissionsKeys.CanDownloadBookingsUtilisationReport;
        public const string AccessAdministrationSectionInApp = PermissionsKeys.CanSearchAccountBookings;
    }
}
