/*
 * The contact named on a call log entry.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class CallLogsContactDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Computed on read and never stored; a null LastName gives "Ann ", since interpolation
        /// prints null as empty.
        /// </summary>
        public string FullName => $"{FirstName} {LastName}";
        public string Email { get; set; }
    }
}
