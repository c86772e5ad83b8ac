/*
 * Refit client for time-slot discount GET endpoints; both return the raw response, so callers
 * check status and parse bodies themselves.
 */
using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IWorkspacesDiscountsApi
    {
        /// <summary>
        /// Each [Query] argument is sent in the query string; GET requests carry no body.
        /// </summary>
        [Get("/workspaces-discounts")]
        Task<HttpResponseMessage> GetLocationTimeSlotsDiscounts([Query] int locationNumber, [Query] int productTypeId, [Query] WeekDayTypeDto weekDay);
        [Get("/workspaces-discounts/default")]
        Task<HttpResponseMessage> GetGenericResponseForTimeSlotsDiscounts([Query] int productTypeId);
    }
}
