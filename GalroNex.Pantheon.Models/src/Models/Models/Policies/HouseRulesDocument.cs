/*
 * Carries one policy document's country code, link, display name and type name as plain settable
 * strings.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    public sealed class HouseRulesDocument
    {
        public string CountryIsoCode { get; set; }

        public string Url { get; set; }

        public string DocumentName { get; set; }

        public string DocumentTypeName { get; set; }
    }
}
