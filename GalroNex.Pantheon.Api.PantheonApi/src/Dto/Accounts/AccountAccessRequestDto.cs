using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts
{
    /// <summary>
    /// A person's request to join an account. RequestDate is in UTC.
    /// </summary>
    public sealed class AccountAccessRequestDto
    {
        public string Id { get; set; }

        public string Email { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string AccountId { get; set; }

        public DateTime RequestDate { get; set; }

        public AccountLinkStatusDto Status { get; set; }
    }
}
