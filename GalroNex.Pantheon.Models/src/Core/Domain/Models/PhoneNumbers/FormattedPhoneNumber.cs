/*
 * Holds a phone number's formatted text, country code and validity result.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.PhoneNumbers
{
  public class FormattedPhoneNumber
  {
    public string CountryIsoCode { get; set; }
    public string FormattedNumber { get; set; }
    public bool IsValid { get; set; }
  }
}
