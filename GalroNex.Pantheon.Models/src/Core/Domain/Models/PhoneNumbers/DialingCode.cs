/*
 * Describes one country's dialing code, its two- and three-letter ISO codes, name and sample
 * number.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.PhoneNumbers
{
  public class DialingCode
  {
    public string Code { get; set; }
    public string CountryIsoCodeTwoLetters { get; set; }
    public string CountryIsoCodeThreeLetters { get; set; }
    public string CountryName { get; set; }
    public string PhoneSample { get; set; }
  }
}
