/*
 * Holds a call agent's name parts and email.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class Agent
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// A null name part becomes empty but the space stays, so a null LastName with FirstName
        /// "Ann" gives "Ann ".
        /// </summary>
        public string FullName => $"{FirstName} {LastName}";
    }
}
