/*
 * Pairs an enquiry with the name of its target centre.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class EnquiryRequest
{
	public string CentreName { get; set; }

	public Enquiry Enquiry { get; set; }
}
