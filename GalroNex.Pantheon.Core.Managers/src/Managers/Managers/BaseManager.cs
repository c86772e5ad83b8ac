/*
 * Runs asynchronous requests that return ResponseData behind a busy indicator, can first clear
 * warning and error toasts, and shows error toasts for failed responses. A loading worker must be
 * passed to Init before either request method runs, because the LoadingWorker property throws
 * otherwise. ProcessRequest runs one function, reports its failure through HandleRequestError,
 * then queues validators. ProcessRequests runs a sequential list and then a parallel batch under
 * one busy scope, and shows at most one generic error. IOException, NetworkUnavailable and
 * InternetUnavailable statuses never produce a toast here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    public class BaseManager : ObservableObject, IBaseManager
    {
        private readonly ITranslator _translator;
        private readonly IToastService _toastService;
        /// <summary>
        /// Not readonly because Init assigns it after construction; it stays null until then.
        /// </summary>
        private ILoadingWorker _loadingWorker;

        protected ITranslator Translator => _translator;

        protected IToastService ToastService => _toastService;

        protected ILoadingWorker LoadingWorker => GetLoadingWorker();

        public BaseManager(ITranslator translator, IToastService toastService)
        {
            _translator = translator;
            _toastService = toastService;
        }

        /// <summary>
        /// A later call replaces the worker that earlier requests were using.
        /// </summary>
        public void Init(ILoadingWorker loadingWorker)
        {
            _loadingWorker = loadingWorker;
        }

        public async Task<ResponseData> ProcessRequest(Func<Task<ResponseData>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false, params IValidatable[] validatables)
        {
            if (clearAllErrorToasts && ToastService != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () => await ToastService.HideAllWarningErrorMessages());
            }

            ResponseData response;
            // The busy scope covers only the awaited function, so toasts and validation run after
            // the indicator is released.
            using (LoadingWorker.Busy())
            {
                // Because of ConfigureAwait(false), the code after this may run off the main
                // thread, which is why the toast and validator calls below are sent to the main
                // thread.
                response = await func().ConfigureAwait(false);
            }

            if (showErrorMessage)
            {
                HandleRequestError(response, customMessages);
            }

            foreach (IValidatable validatable in response != null ? validatables : Enumerable.Empty<IValidatable>())
            {
                // Validators are queued on the main thread without being awaited, so they can
                // still be running after this method returns. A null response skips validation.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => validatable.ValidateApi(response.StatusCode));
            }

            return response;
        }

        /// <summary>
        /// The typed request takes the same path as the untyped one, without validatables.
        /// </summary>
        public async Task<ResponseData<TResult>> ProcessRequest<TResult>(Func<Task<ResponseData<TResult>>> func, Dictionary<ResponseStatus, string> customMessages = null, bool showErrorMessage = true, bool clearAllErrorToasts = false)
            => (ResponseData<TResult>)await ProcessRequest(async () => (ResponseData)await func().ConfigureAwait(false), customMessages, showErrorMessage, clearAllErrorToasts);

        public async Task ProcessRequests(IList<Func<Task<ResponseData>>> sequentialFuncs = null, IList<Func<Task<ResponseData>>> parallelFuncs = null, bool showFullscreenProgress = false, bool showErrorMessage = true, bool clearAllErrorToasts = false, int[] ignorableErrorStatusCodes = null)
        {
            int sequentialFuncCount = sequentialFuncs?.Count ?? 0;
            int parallelFuncCount = parallelFuncs?.Count ?? 0;
            // With both lists null or empty, this returns before clearing toasts or touching the
            // loading worker, so Init is not needed in that case.
            if (sequentialFuncCount == 0 && parallelFuncCount == 0)
            {
                return;
            }

            if (clearAllErrorToasts && ToastService != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () => await ToastService.HideAllWarningErrorMessages());
            }

            List<ResponseData> responses = new List<ResponseData>();
            using (LoadingWorker.BusyLoading(showFullscreenProgress))
            {
                for (int i = 0; i < sequentialFuncCount; i++)
                {
                    // The count was read before any await, so this guard skips indexes that no
                    // longer exist if the list shrinks meanwhile.
                    if (sequentialFuncs.Count > i)
                    {
                        // Each sequential function starts only after the previous one completes,
                        // and responses keep that order, with parallel results appended after.
                        ResponseData response = await sequentialFuncs[i]().ConfigureAwait(false);
                        responses.Add(response);
                    }
                }

                if (parallelFuncCount > 0)
                {
                    // All parallel functions start together once the sequential ones have
                    // finished, and WhenAll returns their results in list order.
                    ResponseData[] responsess = await Task.WhenAll(parallelFuncs.Select(f => f())).ConfigureAwait(false);
                    responses.AddRange(responsess);
                }
            }

            // Only one generic toast appears, however many responses failed, and custom messages
            // are not used here. For example, a NetworkUnavailable failure plus a failure whose
            // StatusCode is in ignorableErrorStatusCodes shows nothing, but adding one other
            // failure shows the toast.
            if (showErrorMessage && responses.Exists(response => response != null && !response.IsSuccessful && !(response.Status == ResponseStatus.IOException || response.Status == ResponseStatus.NetworkUnavailable || response.Status == ResponseStatus.InternetUnavailable) &&
                (ignorableErrorStatusCodes == null || !ignorableErrorStatusCodes.Contains(response.StatusCode))))
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() => ToastService?.Error(null, Translator[Data.StaticResources.UnknownErrorPleaseTryAgainLaterKey]));
            }
        }

        public void HandleRequestError(ResponseData response, Dictionary<ResponseStatus, string> customMessages)
        {
            // Null responses, successes and network-type failures return without any toast.
            if (response != null && !response.IsSuccessful
                && !(response.Status == ResponseStatus.IOException || response.Status == ResponseStatus.NetworkUnavailable || response.Status == ResponseStatus.InternetUnavailable))
            {
                string message = null;
                // If there is no map, or the status has no entry, the translated generic message
                // is used instead.
                if (customMessages == null || !customMessages.TryGetValue(response.Status, out message))
                {
                    message = Translator[Data.StaticResources.UnknownErrorPleaseTryAgainLaterKey];
                }

                // The toast is queued without waiting, so the caller continues before it appears.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => ToastService?.Error(null, message));
            }
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// The exception names the concrete subclass, which shows which manager was used without
        /// calling Init.
        /// </summary>
        private ILoadingWorker GetLoadingWorker()
        {
            if (_loadingWorker == null)
            {
                throw new InvalidOperationException("LoadingService not assigned for " + GetType().Name);
            }

            return _loadingWorker;
        }
    }
}
