using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

/// <summary>
/// Phone number checks and the sales number to show for a country.
/// </summary>
public interface IPhoneNumbersRemoteService
{
    /// <summary>
    /// Sends a request to the API to validate that a phone number submitted by the user is in a valid format.
    /// </summary>
    /// <param name="phoneNumber">The phone number, as entered by the user.</param>
    /// <param name="isoCode">The default country code, used if an alternate country code is not found with the number.</param>
    /// <param name="cancellationToken"></param>
    /// <returns>A ResponseData indicating IsSuccessStatusCode is true if the number is formatted correctly, will return false if the number is not formatted correctly with ErrorMessage indicating the issue.</returns>
    Task<ResponseData<FormattedPhoneNumber>> ValidatePhoneNumber(string phoneNumber, string isoCode,  CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns the sales number for the given purpose and country, already formatted.
    /// </summary>
    Task<ResponseData<FormattedPhoneNumber>> GetFormattedSalePhoneNumber(PhoneNumberPurposeType purposeType, string countryIsoCode);

}
