using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    /// <summary>
    /// Base implementation of <see cref="IBaseManager" />.
    /// </summary>
    public class BaseManager : ObservableObject, IBaseManager
    {
        #region Fields
        /// <summary>
        /// The underscore-free name is kept as it is. The suppression exists only to keep that
        /// naming as it stands.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserved for overriding purposes.")]
        private readonly ITranslator translator;

        private readonly IToastService _toastService;

        private ILoadingWorker loadingWorker;
        #endregion

        #region Properties
        /// <summary>
        /// The text translator.
        /// </summary>
        protected ITranslator Translator => translator;

        /// <summary>
        /// The toast service.
        /// </summary>
        protected IToastService ToastService => _toastService;

        /// <summary>
        /// The loading worker.
        /// </summary>
        protected ILoadingWorker LoadingWorker => this.GetLoadingWorker();
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="BaseManager" />.
        /// </summary>
        /// <param name="translator">The text translator.</param>
        /// <param name="toastService">The toast service.</param>
        public BaseManager(
            ITranslator translator,
            IToastService toastService)
        {
            this.translator = translator;
            _toastService = toastService;
        }
        #endregion

        #region Methods
        #region IManager Methods
        /// <summary>
        /// Initializes the manager.
        /// </summary>
        /// <param name="loadingWorker">Global app <see cref="ILoadingWorker" />.</param>
        public void Init(ILoadingWorker loadingWorker)
        {
            this.loadingWorker = loadingWorker;
        }
        #endregion

        #region IBaseManager Methods
        /// <summary>
        /// Processes the specified http request using Http client.
        /// </summary>
        /// <param name="func">The http request func.</param>
        /// <param name="customMessages">The custom response messages.</param>
        /// <param name="showErrorMessage">Whether to show error message if the response is unsuccessful.</param>
        /// <param name="clearAllErrorToasts">Clear all error toast messages.</param>
        /// <param name="validatables">Objects to be validated using the response ApiStatusCode.</param>
        /// <returns>The <see cref="Task" />.</returns>
        public async Task<ResponseData> ProcessRequest(
            Func<Task<ResponseData>> func,
            Dictionary<ResponseStatus, string>? customMessages = default,
            bool showErrorMessage = true,
            bool clearAllErrorToasts = false,
            params IValidatable?[] validatables)
        {
            // Awaited on the main thread before the request starts, so stale warnings are gone
            // before a new error toast can appear.
            if (clearAllErrorToasts && ToastService is not null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () => await ToastService.HideAllWarningErrorMessages());
            }

            ResponseData response;

            // The busy scope wraps only the request itself, so the indicator is cleared before any
            // error toast or validation runs. Throws InvalidOperationException if Init was never
            // called.
            using (LoadingWorker.Busy())
            {
                // ConfigureAwait(false) means everything after this await may run off the UI
                // thread, which is why the toast and validation calls below are marshalled to the
                // main thread.
                response = await func().ConfigureAwait(false);
            }

            if (showErrorMessage)
            {
                HandleRequestError(response, customMessages);
            }

            foreach (var validatable in response is not null ? validatables : Array.Empty<IValidatable?>())
            {
                // Runs fire-and-forget on the main thread after the request has finished, so a
                // validator may see the status code after this method has already returned the
                // response.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => validatable.ValidateApi(response.StatusCode));
            }

            return response;
        }

        /// <summary>
        /// Executes sequential and parallel http requests and optionally
        /// displays full screen messages and returns aggregated error messages.
        /// </summary>
        /// <param name="sequentialFuncs">Sequentially executed funcs.</param>
        /// <param name="parallelFuncs">Mutually parallel funcs.</param>
        /// <param name="showFullscreenProgress">Whether to show fullscreen progress.</param>
        /// <param name="showErrorMessage">Whether to show error message if any of the responses is unsuccessful.</param>
        /// <param name="clearAllErrorToasts">Clear all error toast messages.</param>
        /// <returns>A <see cref="Task" />.</returns>
        public async Task ProcessRequests(
            IList<Func<Task<ResponseData>>>? sequentialFuncs = default,
            IList<Func<Task<ResponseData>>>? parallelFuncs = default,
            bool showFullscreenProgress = false,
            bool showErrorMessage = true,
            bool clearAllErrorToasts = false)
        {
            var totalSequentialCount = sequentialFuncs?.Count ?? 0;
            var totalParallelCount = parallelFuncs?.Count ?? 0;

            // With nothing to run, toasts are not cleared and the loading indicator is never
            // touched, so an uninitialised manager does not throw here.
            if (totalSequentialCount == 0 && totalParallelCount == 0)
            {
                return;
            }

            if (clearAllErrorToasts && ToastService is not null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(HideAllWarningErrorMessages);
            }

            var responses = new List<ResponseData>();

            // Sequential requests run first, in list order, each awaited before the next. Parallel
            // requests start only after all of them have finished.
            using (LoadingWorker.BusyLoading(showFullscreenProgress))
            {
                for (var i = 0; i < totalSequentialCount; i++)
                {
                    // Guards against the list shrinking while earlier requests are being awaited.
                    // The count was taken before the loop, so added items are not run.
                    if (sequentialFuncs is not null && sequentialFuncs.Count > i)
                    {
                        var response = await sequentialFuncs[i].Invoke().ConfigureAwait(false);

                        responses.Add(response);
                    }
                }

                if (totalParallelCount > 0)
                {
                    // Every parallel func is started before any is awaited. If one throws, WhenAll
                    // rethrows after all have finished, and responses gathered so far are dropped
                    // without any toast.
                    var parallelExecutions = await Task.WhenAll(parallelFuncs!.Select(func => func())).ConfigureAwait(false);

                    responses.AddRange(parallelExecutions);
                }
            }

            // Invalid-input statuses are left to the validators, so they never raise the general
            // toast. Null responses are skipped here, so a parallel func that yields null does not
            // count as a failure.
            if (showErrorMessage && responses.Any(response => response is not null && !response.IsSuccessful && response.Status is not ResponseStatus.LocalInvalidInput and not ResponseStatus.ApiInvalidInput))
            {
                // Shows one general toast for the whole batch, however many responses failed.
                // Custom messages are not supported on this path.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => HandleRequestsError());
            }
        }

        /// <summary>
        /// Handles the request error.
        /// </summary>
        /// <param name="response">The http response.</param>
        /// <param name="customMessages">The custom messages.</param>
        public void HandleRequestError(ResponseData? response, Dictionary<ResponseStatus, string>? customMessages)
        {
            // A null response shows no toast. The invalid-input statuses are passed over here as
            // well.
            if (response is not null and { IsSuccessful: false } and { Status: not ResponseStatus.LocalInvalidInput and not ResponseStatus.ApiInvalidInput })
            {
                // Display custom message if it exists or display the general one.
                if (customMessages is null || !customMessages.TryGetValue(response.Status, out var message))
                {
                    // Falls back to the general message when there is no dictionary or it has no
                    // entry for this status.
                    message = Translator[ErrorMessages.GeneralSomethingWentWrong];
                }

                DeviceExtensions.InvokeOnMainThreadAndForget(() => ToastService?.Error(null, message));
            }
        }

        // No resources remaining to destroy.
        /// <summary>
        /// Destroys the manager.
        /// </summary>
        public void Destroy()
        {
        }
        #endregion

        /// <summary>
        /// Resolved on every access to LoadingWorker instead of once in the constructor, because
        /// Init supplies the worker after construction.
        /// </summary>
        private ILoadingWorker GetLoadingWorker()
        {
            if (loadingWorker is null)
            {
                throw new InvalidOperationException($"{GetType().Name} was not initialized properly. " +
                    $"This may happen if a page is deep linked in. " +
                    $"If this is unintentional or you have any questions, please reach out to the support.");
            }

            return loadingWorker;
        }

        private Task HideAllWarningErrorMessages() => ToastService.HideAllWarningErrorMessages();

        private void HandleRequestsError()
        {
            ToastService?.Error(null, Translator[ErrorMessages.GeneralSomethingWentWrong]);
        }
        #endregion
    }
}
