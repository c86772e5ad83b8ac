/*
 * Keeps the access token in a memory field backed by secure storage, while the authentication type
 * lives in storage only. Token reads storage lazily and blocks on the result; SetToken writes the
 * field first, then storage; RemoveToken clears the field and the token, refresh token and
 * authentication type entries. Outside RemoveToken, storage failures go to the exception handler
 * rather than being thrown, with getters falling back to null, false or the default authentication
 * type.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Core.Extensions;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <inheritdoc />
    public sealed class TokenProvider : ITokenProvider
    {
        private readonly ISecureStorage _secureStorage;
        private readonly IExceptionHandler _exceptionHandler;
        private string _token;

        /// <summary>
        /// Instantiate token provider
        /// </summary>
        /// <param name="secureStorage">ISecureStorge implementation</param>
        /// <param name="exceptionHandler">IExceptionHandler implementation</param>
        public TokenProvider(ISecureStorage secureStorage, IExceptionHandler exceptionHandler)
        {
            _secureStorage = secureStorage;
            _exceptionHandler = exceptionHandler;
        }

        /// <inheritdoc />
        public string Token
        {
            get
            {
                try
                {
                    // A null read is not cached, so each access re-reads storage until a token
                    // exists; once cached, storage changes made outside this class are not seen. A
                    // failing read surfaces as an AggregateException from Result.
                    return _token ?? (_token = (_secureStorage.GetAsync(StorageNames.TokenStorageName)).Result);
                }
                catch (Exception exception)
                {
                    _exceptionHandler.HandleException(exception);
                }
                return null;
            }
        }

        /// <inheritdoc />
        public AuthenticationType AuthenticationType
        {
            get
            {
                try
                {
                    // Not cached, so each access reads storage. Parsing ignores case, and a
                    // missing or unrecognized stored value yields the default enum member.
                    return Enum.TryParse(_secureStorage.GetAsync(StorageNames.AuthenticationType).Result, true,
                        out AuthenticationType result)
                        ? result
                        : default(AuthenticationType);
                }
                catch (Exception exception)
                {
                    _exceptionHandler.HandleException(exception);
                }

                return default(AuthenticationType);
            }
        }

        /// <summary>
        /// Null and empty both count as not authenticated, whereas HasTokenSaved treats an empty
        /// stored string as saved.
        /// </summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(Token);

        /// <inheritdoc />
        public async Task SetToken(string token)
        {
            try
            {
                // The field is set before the write, so if the write throws, Token still returns
                // the new value for this instance even though storage was not updated.
                _token = token;
                await _secureStorage.SetAsync(StorageNames.TokenStorageName, token).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }
        }

        /// <inheritdoc />
        public async Task SetAuthenticationType(AuthenticationType authenticationType)
        {
            try
            {
                await _secureStorage.SetAsync(StorageNames.AuthenticationType, authenticationType.ToString()).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }
        }

        /// <inheritdoc />
        public void RemoveToken()
        {
            _token = null;
            // There is no try/catch here, so an exception from any Remove reaches the caller and
            // skips the removals after it.
            _secureStorage.Remove(StorageNames.TokenStorageName);
            _secureStorage.Remove(StorageNames.RefreshTokenStorageName);
            _secureStorage.Remove(StorageNames.AuthenticationType);
        }

        /// <inheritdoc />
        public async Task SwitchToken(string token)
        {
            try
            {
                string previousToken = await _secureStorage.GetAsync(StorageNames.TokenStorageName)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }

            // Runs whether or not the read above failed.
            await SetToken(token).ConfigureAwait(false);
        }

        public async Task<bool> HasTokenSaved()
        {
            try
            {
                // Checks storage, not the cached field, so a token held in memory whose write
                // failed is reported as not saved.
                string tokenValue = await _secureStorage.GetAsync(StorageNames.TokenStorageName);
                return tokenValue != null;
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }

            return false;
        }
    }
}
