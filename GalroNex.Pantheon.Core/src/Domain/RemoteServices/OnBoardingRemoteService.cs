namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    using Abstractions.Base;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Api.PantheonApi.Services;
    using Common.Abstractions;
    using Common.Managers;
    using Mappers;
    using Models.Models.Common;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The On Boarding Service Class.
    /// </summary>
    /// <seealso cref="DataManagerBase" />
    /// <seealso cref="IOnBoardingRemoteService" />
    public sealed class OnBoardingRemoteService : DataManagerBase, IOnBoardingRemoteService
    {
        private readonly IOnBoardingApi onBoardingApi;
        private readonly IFileStorageCache fileStorageCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnBoardingRemoteService" /> class.
        /// </summary>
        /// <param name="onBoardingApi">The On boarding API.</param>
        /// <param name="fileStorageCache">The file storage cache.</param>
        /// <param name="executionPolicy">The execution policy.</param>
        /// <param name="exceptionHandler">The exception handler.</param>
        public OnBoardingRemoteService(
            IOnBoardingApi onBoardingApi,
            IFileStorageCache fileStorageCache,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            this.onBoardingApi = onBoardingApi;
            this.fileStorageCache = fileStorageCache;
        }

        /// <summary>
        /// Gets the available "interface" languages.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// A <see cref="Task" /> that represents the asynchronous operation.
        /// </returns>
        public async Task<IEnumerable<Language>> GetLanguages(CancellationToken cancellationToken = default)
        {
            // The same key is used for reading and writing, so whatever is stored here is what the
            // next call returns until its max-age runs out.
            var key = Const.OnBoardingKeys.AvailableLanguages();
            var cachedData = this.fileStorageCache.Get<IEnumerable<Language>>(key);

            // A cache hit returns without any network call, so a stale language list can only be
            // replaced once the stored entry expires.
            if (cachedData is not null)
            {
                return cachedData;
            }

            // Unlike the other calls, this overload gets no mapper, so the raw response is
            // inspected here and mapped by hand below.
            var response = await this.ExecuteAsync(() => this.onBoardingApi.GetLanguages(cancellationToken));

            if (response is not null && response.IsSuccessStatusCode)
            {
                // The server may omit the Cache-Control max-age; in that case the list is returned
                // without being cached.
                var maxAgeTimeSpan = response.Headers.CacheControl?.MaxAge;
                var stronglyCachedLatestPublicationDate = response.Content.ToLanguageList();
                // The entry lives exactly as long as the server allows, e.g. a max-age of 3600
                // seconds keeps the list for one hour.
                if (maxAgeTimeSpan.HasValue)
                {
                    this.fileStorageCache.Set(key, stronglyCachedLatestPublicationDate, maxAgeTimeSpan.Value);
                }

                return stronglyCachedLatestPublicationDate;
            }

            // A null or unsuccessful response gives an empty list rather than an error, and
            // nothing is cached, so the next call tries the server again.
            return new List<Language>();
        }

        /// <summary>
        /// Gets the Title list.
        /// </summary>
        /// <returns>
        /// A <see cref="Task" />  that represents the asynchronous operation.
        /// The task result contains the retrieved <see cref="IEnumerable{Title}" />.
        /// </returns>
        public async Task<ResponseData<IEnumerable<Title>>> GetTitles()
        {
            // No caching here: every call goes to the server through the shared policy, and the
            // mapper turns the payload into titles.
            return await this.ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Common.TitleDto>, IEnumerable<Title>>(
                   () => this.onBoardingApi.GetTitles(),
                   MapperFunctions.ToTitleList);
        }

        /// <summary>
        /// Gets all the available languages.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// A <see cref="Task" /> that represents the asynchronous operation.
        /// </returns>
        public async Task<ResponseData<IEnumerable<Language>>> GetAllLanguages(CancellationToken cancellationToken = default)
        {
            // Unlike GetLanguages, this list is never cached and failures come back inside the
            // ResponseData rather than as an empty list.
            var response = await this.ExecuteAsync(
                () => this.onBoardingApi.GetAllLanguages(cancellationToken),
                MapperFunctions.ToLanguageList);
            return response;
        }
    }
}
