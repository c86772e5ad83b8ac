/*
 * Exposes direct debit operations (centres, field definitions, mandate references, mandates,
 * instructions, guarantees and simple templates) by calling the injected IDirectDebitApi and
 * returning results as ResponseData. Most methods hand the base class's ExecuteAsync a deferred
 * API call plus a MapperFunctions converter from DTO to model. Request models are turned into DTOs
 * by extension mappers before each call. The two file downloads skip ExecuteAsync: they run the
 * call under the base ExecutionPolicy, build FileData from the raw HttpResponseMessage and report
 * failures to the base ExceptionHandler themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using Refit;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
	public sealed class DirectDebitRemoteService : DataManagerBase, IDirectDebitRemoteService
	{
		/// <summary>
		/// The policy and exception handler go to the base, which exposes them as ExecutionPolicy
		/// and ExceptionHandler for the hand-written download methods; only the API client is kept
		/// here.
		/// </summary>
		public DirectDebitRemoteService(IDirectDebitApi directDebitApi,
			IExecutionPolicy executionPolicy,
			IExceptionHandler exceptionHandler)
			: base(executionPolicy, exceptionHandler) => _directDebitApi = directDebitApi;

		/// <summary>
		/// The call is passed as a lambda so ExecuteAsync decides when to invoke it; the second
		/// delegate converts the DTO collection into model centres.
		/// </summary>
		public async Task<ResponseData<IEnumerable<DirectDebitAccountCentre>>> GetCentres(
			CancellationToken cancellationToken = default) =>
			await ExecuteAsync<IEnumerable<DirectDebitAccountCentreDto>, IEnumerable<DirectDebitAccountCentre>>(
				() => _directDebitApi.GetCentres(cancellationToken), x => MapperFunctions.ToDirectDebitCentres(x));

		public async Task<ResponseData<IEnumerable<DirectDebitAccountCentre>>> GetCentres(string countryIsoCode,
			CancellationToken cancellationToken = default) =>
			await ExecuteAsync<IEnumerable<DirectDebitAccountCentreDto>, IEnumerable<DirectDebitAccountCentre>>(
				() => _directDebitApi.GetCentres(countryIsoCode, cancellationToken), x => MapperFunctions.ToDirectDebitCentres(x));

		public async Task<ResponseData<DirectDebitFields>> GetFields(int centreNumber,
			CancellationToken cancellationToken = default) =>
			await ExecuteAsync<DirectDebitFieldsDto, DirectDebitFields>(
				() => _directDebitApi.GetFields(centreNumber, cancellationToken), x => MapperFunctions.ToDirectDebitFields(x));

		public async Task<ResponseData<DirectDebitReference>> CreateMandateReference(DirectDebitReferenceRequest
				referenceRequest,
			CancellationToken cancellationToken = default) =>
			await ExecuteAsync<DirectDebitReferenceDto, DirectDebitReference>(
				() => _directDebitApi.CreateMandateReference(referenceRequest.ToDirectDebitReferenceRequestDto(), cancellationToken),
				x => MapperFunctions.ToDirectDebitReference(x));

		/// <summary>
		/// This overload and its multiple-request sibling take no cancellation token, so callers
		/// cannot cancel the request.
		/// </summary>
		public async Task<ResponseData<DirectDebitMandate>> CreateMandate(DirectDebitMandateRequest mandateRequest) =>
			await ExecuteAsync<DirectDebitMandateDto, DirectDebitMandate>(
				() => _directDebitApi.CreateMandate(mandateRequest.ToDirectDebitMandateRequestDto()),
				x => MapperFunctions.ToDirectDebitMandate(x));

		public async Task<ResponseData<IEnumerable<DirectDebitMandate>>> CreateMandate(
			DirectDebitMandateMultipleRequest mandateRequest) =>
			await ExecuteAsync<IEnumerable<DirectDebitMandateDto>, IEnumerable<DirectDebitMandate>>(
				() => _directDebitApi.CreateMandate(mandateRequest.ToDirectDebitMandateMultipleRequestDto()),
				x => MapperFunctions.ToDirectDebitMandates(x));

		public async Task<ResponseData<FileData>> GenerateInstructions(DirectDebitMandateRequest mandateRequest)
		{
			ResponseData<FileData> result;

			try
			{
				// The API returns a raw HttpResponseMessage rather than a DTO, so the policy
				// pipeline is run directly instead of through ExecuteAsync.
				var httpResponse = await ExecutionPolicy.GetPolicies()
					.ExecuteAsync(() => _directDebitApi.GenerateInstructions(mandateRequest.ToDirectDebitMandateRequestDto()))
					.ConfigureAwait(false);

				if (httpResponse.IsSuccessStatusCode)
				{
					var httpContent = httpResponse.Content;
					var bytes = await httpContent.ReadAsByteArrayAsync();
					// The file name comes from the Content-Disposition header; if that header is
					// absent, the exception raised here ends up in the catch below.
					var disposition = new ContentDisposition(httpContent.Headers.ContentDisposition.ToString());

					// ContentLength and ContentType are read straight from the headers and stay
					// null when the server omits them.
					result = new ResponseData<FileData>
					         {
						         Data = new FileData
						                {
							                Content = bytes,
							                ContentLength = httpContent.Headers.ContentLength,
							                ContentType = httpContent.Headers.ContentType?.MediaType,
							                FileName = disposition.FileName
						                },
						         StatusCode = (int) httpResponse.StatusCode
					         };
				}
				else
					result = new ResponseData<FileData>((int) httpResponse.StatusCode, httpResponse.ReasonPhrase);
			}
			catch (Exception ex)
			{
				// An exception from the call, from reading the body or from parsing the header
				// yields status 0, since no HTTP status exists, together with the exception
				// message.
				result = new ResponseData<FileData>(0, ex.Message);
			}

			// Both the non-success HTTP branch and the catch reach this point; the flag tells the
			// handler whether the failure was Unauthorized, and nothing is reported when no
			// handler was supplied.
			if (!result.IsSuccessful)
				ExceptionHandler?.HandleError(result.Message, result.Status == ResponseStatus.Unauthorized);

			return result;
		}

		/// <summary>
		/// The file bytes are wrapped in a MemoryStream and sent as a StreamPart carrying the
		/// file's name and content type, alongside the mandate request DTO.
		/// </summary>
		public async Task<ResponseData<DirectDebitMandate>> UploadInstructions(DirectDebitMandateRequest mandateRequest,
			FileData fileData) =>
			await ExecuteAsync<DirectDebitMandateDto, DirectDebitMandate>(
				() => _directDebitApi.UploadInstructions(mandateRequest.ToDirectDebitMandateRequestDto(),
					new StreamPart(new MemoryStream(fileData.Content), fileData.FileName, fileData.ContentType)),
				x => MapperFunctions.ToDirectDebitMandate(x));

		public async Task<ResponseData<DirectDebitGuarantee>> GetGuarantee(int centreNumber,
			CancellationToken cancellationToken = default) =>
			await ExecuteAsync<DirectDebitGuaranteeDto, DirectDebitGuarantee>(
				() => _directDebitApi.GetGuarantee(centreNumber, cancellationToken),
				x => MapperFunctions.ToDirectDebitGuarantee(x));

		public async Task<ResponseData<FileData>> DownloadSimpleTemplate(string countryIsoCode)
		{
			// Follows the same steps as GenerateInstructions; only the API call and its argument
			// differ.
			HttpResponseMessage response = null;
			ResponseData<FileData> responseData;

			try
			{
				response = await ExecutionPolicy.GetPolicies()
					.ExecuteAsync(() => _directDebitApi.DownloadSimpleTemplate(countryIsoCode))
					.ConfigureAwait(false);

				if (response.IsSuccessStatusCode)
				{
					var content = response.Content;
					var documentData = await content.ReadAsByteArrayAsync();
					var contentDisposition = new ContentDisposition(content.Headers.ContentDisposition.ToString());

					responseData = new ResponseData<FileData>
					                     {
						                     Data = new FileData
						                            {
							                            Content = documentData,
							                            ContentLength = content.Headers.ContentLength,
							                            ContentType = content.Headers.ContentType?.MediaType,
							                            FileName = contentDisposition.FileName
						                            },
						                     StatusCode = (int) response.StatusCode
					                     };
				}
				else
					responseData = new ResponseData<FileData>((int) response.StatusCode, response.ReasonPhrase);
			}
			catch (Exception ex)
			{
				responseData = new ResponseData<FileData>(0, ex.Message);
			}

			if (!responseData.IsSuccessful)
				ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.Unauthorized);

			return responseData;
		}

		public async Task<ResponseData<DocumentUpload>> UploadSimpleTemplate(int centreNumber, FileData fileData)
		{
			// Uses the same multipart upload as UploadInstructions, keyed by centre number instead
			// of a mandate request.
			var response = await ExecuteAsync<DocumentUploadDto, DocumentUpload>(
				() => _directDebitApi.UploadSimpleTemplate(centreNumber,
					new StreamPart(new MemoryStream(fileData.Content), fileData.FileName, fileData.ContentType)),
				x => MapperFunctions.ToDocumentUpload(x));
			return response;
		}

		public async Task<ResponseData<ValidationResponse>>
			ValidateMandatoryFields(DirectDebitValidationRequest validationRequest)
		{
			// The single-type ExecuteAsync overload returns the DTO unmapped, so the conversion to
			// ValidationResponse is done by hand below.
			var response = await ExecuteAsync<ValidationResponseDto>(
				() => _directDebitApi.ValidateMandatoryFields(validationRequest.ToDirectDebitValidationRequestDto()));
			// Data stays null when the call returned no DTO, while Message and StatusCode are
			// carried over so that failures keep their details.
			ResponseData<ValidationResponse> responseData = new ResponseData<ValidationResponse>
			                                                {
				                                                Data = response.Data?.ToValidationResponse(),
				                                                Message = response.Message,
				                                                StatusCode = response.StatusCode
			                                                };
			return new ResponseData<ValidationResponse>(responseData);
		}

		/// <summary>
		/// Set once in the constructor; every operation in this class goes through it.
		/// </summary>
		private readonly IDirectDebitApi _directDebitApi;
	}
}
