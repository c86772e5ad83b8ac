using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IBaseManager : IManager
    {
        /// <summary>
        /// Ideal for simple api calls without the need to shout out the ready result.
        /// </summary>
        /// <param name="func">Requests.</param>
        /// <param name="customMessages">Custom messages for specific status codes.</param>
        /// <param name="showErrorMessage">Openening error messages.</param>
        /// <param name="clearAllErrorToasts">The value indicating whether all warning errors should be cleared after processing request.</param>
        /// <param name="validatables">Validatables.</param>
        /// <returns>Response data.</returns>
        Task<ResponseData> ProcessRequest(Func<Task<ResponseData>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false, params IValidatable[] validatables);

        /// <summary>
        /// Ideal for simple api calls that take result from backend.
        /// </summary>
        /// <typeparam name="TResult">Type the backend returns.</typeparam>
        /// <param name="func">Request.</param>
        /// <param name="customMessages">Custom messages for specific status codes.</param>
        /// <param name="showErrorMessage">Openening error messages.</param>
        /// <param name="clearAllErrorToasts">The value indicating whether all warning errors should be cleared after processing request.</param>
        /// <returns>Response data with TResult as result from backend.</returns>
        Task<ResponseData<TResult>> ProcessRequest<TResult>(Func<Task<ResponseData<TResult>>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false);

        /// <summary>
        /// Method for calling multiple requests sequentially and parallel.
        /// </summary>
        /// <param name="sequentialFuncs">Requests executed sequentially.</param>
        /// <param name="parallelFuncs">Requests executed in parallel.</param>
        /// <param name="showFullscreenProgress">If true, shows fullscreen loader while awaiting requests.</param>
        /// <param name="showErrorMessage">Openening error messages.</param>
        /// <param name="clearAllErrorToasts">The value indicating whether all warning errors should be cleared after processing request.</param>
        /// <param name="ignorableErrorStatusCodes">Response error statuses to be ignored and not check.</param>
        /// <returns>Outcome of requests operation.</returns>
        Task ProcessRequests(IList<Func<Task<ResponseData>>> sequentialFuncs = null, IList<Func<Task<ResponseData>>> parallelFuncs = null, bool showFullscreenProgress = false, bool showErrorMessage = true, bool clearAllErrorToasts = false, int[] ignorableErrorStatusCodes = null);

        /// <summary>
        /// Method for handling different response status error messages..
        /// </summary>
        /// <param name="response">Response.</param>
        /// <param name="customMessages">Custom messages for specific status codes.</param>
        void HandleRequestError(ResponseData response, Dictionary<ResponseStatus, string> customMessages);
    }
}
