/*
 * Fetches translations for a tag and language as an ApiResponse. Refit deserialises the content
 * into a string dictionary and does not throw on an error status, so the caller must check the
 * response.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ITranslationApi
    {
        [Get("/Translations/{translationTag}/{language}")]
        Task<ApiResponse<Dictionary<string, string>>> GetTranslations(
            string translationTag,
            string language,
            CancellationToken cancellationToken = default);
    }
}
