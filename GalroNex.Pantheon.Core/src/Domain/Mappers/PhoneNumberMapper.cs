using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    ///     Mapper for phone numbers.
    /// </summary>
    public static class PhoneNumberMapper
    {
        /// <summary>
        ///     Maps formatted phone number dto object to formatted phone number model (if exists).
        /// </summary>
        /// <param name="dto">The source dto.</param>
        /// <returns></returns>
        public static FormattedPhoneNumber? ToFormattedPhoneNumber(this FormattedPhoneNumberDto? dto)
        {
            // A null DTO yields null rather than an empty model, so callers must treat a missing
            // number as absent.
            if (dto == null)
            {
                return null;
            }

            // Validity comes from the server as-is; no check of the formatted number happens here.
            return new FormattedPhoneNumber
            {
                CountryIsoCode = dto.CountryIsoCode,
                FormattedNumber = dto.FormattedNumber,
                IsValid = dto.IsValid
            };
        }
    }
}
