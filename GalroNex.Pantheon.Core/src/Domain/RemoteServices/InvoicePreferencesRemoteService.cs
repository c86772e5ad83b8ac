/*
 * Wraps the invoice preferences API client so that each call goes through the inherited
 * ExecuteAsync, whose base is built from the execution policy and exception handler given to the
 * constructor. The read methods pass a mapper that turns the API result into model types.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class InvoicePreferencesRemoteService : DataManagerBase, IInvoicePreferencesRemoteService
    {
        /// <summary>
        /// The API client every method calls; it is set once in the constructor.
        /// </summary>
        private readonly IInvoicePreferencesApi _invoicePreferencesApi;

        public InvoicePreferencesRemoteService(IInvoicePreferencesApi invoicePreferencesApi, IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _invoicePreferencesApi = invoicePreferencesApi;
        }
        
        public async Task<ResponseData<IEnumerable<CentreInvoicePreference>>> GetInvoicePreferences(CancellationToken cancellationToken = default)
        {
            // The API call is wrapped in a lambda so ExecuteAsync starts it; the captured token is
            // passed to the client.
            return await ExecuteAsync(() => _invoicePreferencesApi.GetInvoicePreferences(cancellationToken), MapperFunctions.ToCentreInvoicePreferences);
        }

        public async Task<ResponseData> UpdateInvoicePreferences(InvoicePreference invoicePreference)
        {
            // The DTO is built before, and outside, the lambda that is handed to ExecuteAsync.
            var invoicePreferenceDto = invoicePreference.ToInvoicePreferenceDto();
            // With no mapper, the result is the non-generic ResponseData.
            return await ExecuteAsync(() => _invoicePreferencesApi.UpdateInvoicePreferences(invoicePreferenceDto));
        }

        public async Task<ResponseData<IEnumerable<Language>>> GetCentreInvoiceLanguages(int centreNumber, CancellationToken cancellationToken = default)
        {
            // The centre number is passed through to the client unchecked.
            var languages = await ExecuteAsync(() => 
                _invoicePreferencesApi.GetCentreInvoiceLanguage(centreNumber, cancellationToken), MapperFunctions.ToLanguageList);

            return languages;
        }
    }
}
