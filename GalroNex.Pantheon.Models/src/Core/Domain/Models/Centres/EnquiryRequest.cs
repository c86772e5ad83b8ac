/*
 * Wraps an enquiry with the name of the centre it concerns.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class EnquiryRequest
    {
        public string CentreName { get; set; }
        public Enquiry Enquiry { get; set; }

    }
}
