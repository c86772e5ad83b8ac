/*
 * Describes one vendor in a discount listing, whose nullable Discount may be left unset.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public class VendorDto
    {
        public string Name { get; set; }

        public string Logo { get; set; }

        public bool Hero { get; set; }

        public string Url { get; set; }

        public double? Discount { get; set; }
    }
}
