namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// Profile sent when registering or updating a registration; Id is only read back.
    /// </summary>
    public sealed class RegistrationProfileDto
    {
        public string Id { get; set; }

        public string Email { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Password { get; set; }

        public string ConfirmedPassword { get; set; }

        public string CountryIsoCode { get; set; }

        public string VerificationCode { get; set; }
    }
}
