/*
 * Name and email of the agent on a call log entry.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class AgentDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}
