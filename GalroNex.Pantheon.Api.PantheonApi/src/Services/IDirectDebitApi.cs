/*
 * Refit client for direct debit setup: listing centres, reading per-centre fields and guarantee
 * data, creating mandate references and mandates, generating instructions, uploading files and
 * validating bank-account fields. Some names are overloaded and chosen by argument type:
 * GetCentres with or without a country code, and CreateMandate with a single or a multiple request
 * DTO. The uploads are multipart requests that use a fixed boundary string.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IDirectDebitApi
    {
        [Get("/directDebit/centres")]
        Task<HttpResponseMessage> GetCentres(CancellationToken cancellationToken = default);

        /// <summary>
        /// The country code becomes a path segment, while the parameterless overload above requests
        /// /directDebit/centres.
        /// </summary>
        [Get("/directDebit/centres/{countryIsoCode}")]
        Task<HttpResponseMessage> GetCentres(string countryIsoCode, CancellationToken cancellationToken = default);

        [Get("/directDebit/centres/{centreNumber}/fields")]
        Task<HttpResponseMessage> GetFields(int centreNumber, CancellationToken cancellationToken = default);

        [Post("/directDebit/mandate-reference")]
        Task<HttpResponseMessage> CreateMandateReference([Body] DirectDebitReferenceRequestDto referenceRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// The trailing slash is part of the route as written.
        /// </summary>
        [Post("/directDebit/")]
        Task<HttpResponseMessage> CreateMandate([Body] DirectDebitMandateRequestDto mandateRequest);

        /// <summary>
        /// C# picks this overload over the single-mandate one when the argument is a
        /// DirectDebitMandateMultipleRequestDto.
        /// </summary>
        [Post("/directDebit/multiple")]
        Task<HttpResponseMessage> CreateMandate([Body] DirectDebitMandateMultipleRequestDto mandateRequest);

        /// <summary>
        /// This takes the same DTO as the single CreateMandate and posts it to a different path.
        /// </summary>
        [Post("/directDebit/generate-instructions")]
        Task<HttpResponseMessage> GenerateInstructions([Body] DirectDebitMandateRequestDto mandateRequest);

        /// <summary>
        /// Sent as multipart form data: Refit serializes the DTO into a part named mandateRequest,
        /// and the stream becomes a part named file. The stream must stay open until the returned
        /// task completes.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/directDebit/upload-instructions")]
        Task<HttpResponseMessage> UploadInstructions(
            [AliasAs("mandateRequest")] DirectDebitMandateRequestDto mandateRequest, 
            [AliasAs("file")] StreamPart file);

        /// <summary>
        /// Here the centre number is a query value, not a path segment as in GetFields.
        /// </summary>
        [Get("/directDebit/guarantee")]
        Task<HttpResponseMessage> GetGuarantee([Query] int centreNumber, CancellationToken cancellationToken = default);

        [Get("/directDebit/simple-template/download")]
        Task<HttpResponseMessage> DownloadSimpleTemplate(
            [Query] string countryIsoCode);

        /// <summary>
        /// Here the centre number fills the path, and the file stream is the only part.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/directDebit/centres/{centreNumber}/simple-template/upload")]
        Task<HttpResponseMessage> UploadSimpleTemplate(
            int centreNumber,
            [AliasAs("file")] StreamPart file);

        /// <summary>
        /// This posts the body to a bank-account path outside the /directDebit prefix.
        /// </summary>
        [Post("/bank-account-details/validate")]
        Task<HttpResponseMessage> ValidateMandatoryFields([Body]DirectDebitValidationRequestDto directDebitValidationRequestDto);
    }
}
