/*
 * Wraps an enquiry with the name of the centre it is addressed to.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class EnquiryRequestDto
	{
		public string CentreName { get; set; }

		public EnquiryDto Enquiry { get; set; }
	}
}
