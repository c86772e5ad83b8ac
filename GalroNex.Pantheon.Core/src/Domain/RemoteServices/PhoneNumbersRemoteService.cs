#region

using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

#endregion

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Queries the Phone Numbers API.
    /// </summary>
    public sealed class PhoneNumbersRemoteService : DataManagerBase, IPhoneNumbersRemoteService
    {
        /// <summary>
        /// Set once in the constructor and shared by both calls.
        /// </summary>
        private readonly IPhoneNumbersApi _phoneNumbersApi;

        /// <summary>
        /// Initialises a new instance of the <see cref="PhoneNumbersRemoteService" />.
        /// </summary>
        /// <param name="phoneNumbersApi">The Phone Numbers API service.</param>
        /// <param name="executionPolicy">The Execution Policy to be used when querying the API.</param>
        /// <param name="exceptionHandler">The Exception Handler to be used when handling exceptions.</param>
        public PhoneNumbersRemoteService(IPhoneNumbersApi phoneNumbersApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler) => _phoneNumbersApi = phoneNumbersApi;

        /// <inheritdoc />
        public async Task<ResponseData<FormattedPhoneNumber>> ValidatePhoneNumber(string phoneNumber, string isoCode, CancellationToken cancellationToken = default)
        {
            // The API call is passed as a lambda so ExecuteAsync can invoke it again under the
            // shared execution policy. Both calls fall back to ResponseStatus.BadRequest
            // when the request fails. Even the sales number lookup reports that status, so callers
            // cannot tell the two failures apart by status.
            return await ExecuteAsync<FormattedPhoneNumberDto, FormattedPhoneNumber>(
                () => _phoneNumbersApi.ValidatePhoneNumber(new ValidatePhoneNumberDto
                {
                    OriginalNumber = phoneNumber,
                    CountryIsoCode3 = isoCode

                }, cancellationToken),
                MapperFunctions.ToFormattedPhoneNumber,
                ResponseStatus.BadRequest);
        }

        /// <inheritdoc />
        public async Task<ResponseData<FormattedPhoneNumber>> GetFormattedSalePhoneNumber(PhoneNumberPurposeType purposeType, string countryIsoCode)
        {
            // The enum is cast to its integer value because the API takes the purpose as an int.
            // Renumbering PhoneNumberPurposeType members would change what is sent. This call
            // takes no cancellation token, so it runs to completion or until the execution policy
            // gives up.
            return await ExecuteAsync<FormattedPhoneNumberDto, FormattedPhoneNumber>(
                () => _phoneNumbersApi.GetFormattedSalePhoneNumber((int) purposeType, countryIsoCode),
                MapperFunctions.ToFormattedPhoneNumber,
                ResponseStatus.BadRequest);
        }
    }
}
