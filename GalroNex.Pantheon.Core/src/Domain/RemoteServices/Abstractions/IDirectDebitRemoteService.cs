using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for Direct Debit remote service
    /// </summary>
    public interface IDirectDebitRemoteService
    {
        /// <summary>
        /// Asynchronously gets direct debit centres
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing collection of <see cref="DirectDebitCentre"/></returns>
        Task<ResponseData<IEnumerable<DirectDebitCentre>>> GetCentres(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets direct debit centres
        /// </summary>
        /// <param name="countryIsoCode">ISO 3166-1 alpha-2 (two-letter) code</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing collection of <see cref="DirectDebitCentre"/></returns>
        Task<ResponseData<IEnumerable<DirectDebitCentre>>> GetCentres(string countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets direct debit required and optional fields for a centre
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitFields"/></returns>
        Task<ResponseData<DirectDebitFields>> GetFields(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously creates direct debit mandate reference
        /// </summary>
        /// <param name="referenceRequest">Direct debit reference request model <see cref="DirectDebitReferenceRequest"/></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitReference"/></returns>
        Task<ResponseData<DirectDebitReference>> CreateMandateReference(DirectDebitReferenceRequest referenceRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously creates direct debit mandate
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request model <see cref="DirectDebitMandateRequest"/></param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitMandate"/></returns>
        Task<ResponseData<DirectDebitMandate>> CreateMandate(DirectDebitMandateRequest mandateRequest);

        /// <summary>
        /// Asynchronously creates direct debit mandate to multiple locations accounts
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate Multiple request model <see cref="DirectDebitMandateMultipleRequest"/></param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitMandate"/></returns>
        Task<ResponseData<IEnumerable<DirectDebitMandate>>> CreateMandate(DirectDebitMandateMultipleRequest mandateRequest);

        /// <summary>
        /// Asynchronously generates direct debit instructions document file
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request model <see cref="DirectDebitMandateRequest"/></param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> GenerateInstructions(DirectDebitMandateRequest mandateRequest);

        /// <summary>
        /// Asynchronously uploads direct debit instructions document file
        /// </summary>
        /// <param name="mandateRequest">Direct debit mandate request model <see cref="DirectDebitMandateRequest"/></param>
        /// <param name="fileData">File to upload (could be PDF, JPG or PNG)</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitMandate"/></returns>
        Task<ResponseData<DirectDebitMandate>> UploadInstructions(DirectDebitMandateRequest mandateRequest, FileData fileData);

        /// <summary>
        /// Asynchronously gets direct debit guarantee
        /// </summary>
        /// <param name="centreNumber">Centre Number</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DirectDebitGuarantee"/></returns>
        Task<ResponseData<DirectDebitGuarantee>> GetGuarantee(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously download simple template
        /// </summary>
        /// <param name="countryIsoCode">ISO 3166-1 alpha-2 (two-letter) code</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> DownloadSimpleTemplate(string countryIsoCode);

        /// <summary>
        /// Asynchronously upload simple template
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="fileData">File to upload (could be PDF, JPG or PNG)</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="DocumentUpload"/></returns>
        Task<ResponseData<DocumentUpload>> UploadSimpleTemplate(int centreNumber, FileData fileData);
 
        /// <summary>
        /// Asynchronously validate mandatory fields in relation to active locations which the contact has access to
        /// </summary>
        /// <param name="validationRequest">Validation request model <see cref="DirectDebitValidationRequest"/></param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="ValidationResponse"/></returns>
        Task<ResponseData<ValidationResponse>> ValidateMandatoryFields(DirectDebitValidationRequest validationRequest);
    }
}
