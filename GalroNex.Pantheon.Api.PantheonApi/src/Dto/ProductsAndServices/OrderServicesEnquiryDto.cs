/*
 * Carries a contact's name, company, account, email and phone with the ids of the services they
 * ask about.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public class OrderServicesEnquiryDto
    {
        public string FirstName { get; set; } = default!;
        public string LastName { get; set; } = default!;
        public string CompanyName { get; set; } = default!;
        public string CompanyAccount { get; set; } = default!;
        public string Email { get; set; } = default!;
        public string PhoneNumber { get; set; } = default!;

        /// <summary>
        /// The default! initialiser only silences nullable warnings, so the array stays null until
        /// assigned.
        /// </summary>
        public string[] ServiceIds { get; set; } = default!;
    }
}
