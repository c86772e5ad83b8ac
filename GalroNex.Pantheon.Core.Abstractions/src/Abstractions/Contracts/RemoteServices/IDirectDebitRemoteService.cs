using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for direct debit setup. GetCentres is overloaded with and without a country ISO
    /// code. CreateMandate is also overloaded: a DirectDebitMandateRequest returns one mandate,
    /// while a DirectDebitMandateMultipleRequest returns a collection of mandates.
    /// GenerateInstructions and UploadInstructions take the same mandate request, and the upload
    /// adds the signed file. ValidateMandatoryFields returns a ValidationResponse payload inside
    /// ResponseData. Only the read calls (GetCentres, GetFields, GetGuarantee) and
    /// CreateMandateReference accept a CancellationToken.
    /// </summary>
    public interface IDirectDebitRemoteService
    {
        /// <summary>
        /// Get direct debit centres.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Direct Debit Centres.</returns>
        Task<ResponseData<IEnumerable<DirectDebitAccountCentre>>> GetCentres(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get direct debit centres by country iso code.
        /// </summary>
        /// <param name="countryIsoCode">ISO code of the country to get centres for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Direct Debit Centres.</returns>
        Task<ResponseData<IEnumerable<DirectDebitAccountCentre>>> GetCentres(string countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get direct debit fields.
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get fields for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Direct Debit Fields.</returns>
        Task<ResponseData<DirectDebitFields>> GetFields(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create direct debit mandate reference.
        /// </summary>
        /// <param name="referenceRequest">Direct debit reference request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Pending Direct Debit Reference.</returns>
        Task<ResponseData<DirectDebitReference>> CreateMandateReference(DirectDebitReferenceRequest referenceRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create direct debit mandate.
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request.</param>
        /// <returns>Direct Debit Mandate.</returns>
        Task<ResponseData<DirectDebitMandate>> CreateMandate(DirectDebitMandateRequest mandateRequest);

        /// <summary>
        /// Create direct debit mandate for Americas
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request.</param>
        /// <returns>Direct Debit Mandate.</returns>
        Task<ResponseData<IEnumerable<DirectDebitMandate>>> CreateMandate(DirectDebitMandateMultipleRequest mandateRequest);

        /// <summary>
        /// Generate direct debit mandate instructions file.
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request.</param>
        /// <returns>Instructions file data.</returns>
        Task<ResponseData<FileData>> GenerateInstructions(DirectDebitMandateRequest mandateRequest);

        /// <summary>
        /// Upload direct debit mandate signed instructions.
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request.</param>
        /// <param name="fileData">Signed instructions file.</param>
        /// <returns>Direct debit mandate.</returns>
        Task<ResponseData<DirectDebitMandate>> UploadInstructions(DirectDebitMandateRequest mandateRequest, FileData fileData);

        /// <summary>
        /// Get direct debit guarantee details from centre
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get fields for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Direct Debit guarantee details as string return csv file data.</returns>
        Task<ResponseData<DirectDebitGuarantee>> GetGuarantee(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Downloads the simple template for direct debit for a country
        /// </summary>
        /// <param name="countryIsoCode">Iso Code for the country.</param>
        /// <returns>file-data.</returns>
        Task<ResponseData<FileData>> DownloadSimpleTemplate(string countryIsoCode);

        /// <summary>
        /// Uploads a template for a centre to review
        /// </summary>
        /// <param name="centreNumber">Number of the centre where the template has to be uploaded</param>
        /// <param name="fileData">Template to be uploaded</param>
        /// <returns>upload-response.</returns>
        Task<ResponseData<DocumentUpload>> UploadSimpleTemplate(int centreNumber, FileData fileData);

        /// <summary>
        /// Sends the direct debit mandatory fields to server and validates the fields 
        /// </summary>
        /// <param name="validationRequest">DD data to be validated</param>
        /// <returns>validation-response</returns>
        Task<ResponseData<ValidationResponse>> ValidateMandatoryFields(DirectDebitValidationRequest validationRequest);
    }
}
