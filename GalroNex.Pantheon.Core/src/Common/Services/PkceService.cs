/*
 * Generates PKCE verifier, challenge and state triples and keeps them so a later callback can be
 * matched by its state value. Both the create and the lookup paths fill an in-memory list from
 * secure preferences on first use. Each creation then rewrites the stored copy. Only entries
 * flagged to be saved are persisted, capped at the three most recent, while the in-memory list
 * keeps every entry created by this instance.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class PkceService: IPkceService
    {
        #region Private Fields

        private readonly IPreferences _preferences;
        private List<Pkce> _pkceCollection;
        #endregion Private Fields

        #region Public Constructors

        public PkceService(IPreferences preferences)
        {
            _preferences = preferences;
        }
        #endregion

        public async Task<Pkce> CreatePkceData(bool savePkce = true)
        {
            // The verifier is a URL-safe text encoding of 32 bytes from a cryptographic random
            // generator.
            var randomBytes = new byte[32];
            using var rng = RandomNumberGenerator.Create();
            rng.GetBytes(randomBytes);

            var codeVerifier = Base64Url.Encode(randomBytes);

            using var sha256 = SHA256.Create();
            // The challenge hashes the UTF-8 bytes of the encoded verifier text, not the raw
            // random bytes, so recomputing it from the verifier string gives the same value.
            var codeChallengeBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(codeVerifier));
            var codeChallenge = Base64Url.Encode(codeChallengeBytes);

            var pkce = new Pkce
            {
                CodeChallenge = codeChallenge,
                CodeVerifier = codeVerifier,
                State = Guid.NewGuid().ToString("D"),
                ShouldBeSaved = savePkce
            };

            // Even when savePkce is false, the entry goes into the in-memory list, so
            // GetPkceByState can still find it here; it is only left out of storage.
            await SavePkceDataInQueue(pkce);

            return pkce;
        }

        public async Task<Pkce> GetPkceByState(string state)
        {
            if(string.IsNullOrEmpty(state)) 
                return null;

            if (_pkceCollection == null)
            {
                await InitializePkceCollection();
            }

            // Returns the first entry with exactly this state, or null if none matches.
            var pkce = _pkceCollection.Find(d => d.State == state);
            return pkce;
        }

        #region Private members

        private async Task SavePkceDataInQueue(Pkce pkce)
        {
            if (_pkceCollection == null)
            {
                await InitializePkceCollection();
            }

            _pkceCollection.Add(pkce);

            await SavePkceCollection();
        }

        private async Task SavePkceCollection()
        {
            var pkceCollection = _pkceCollection.Where(d => d.ShouldBeSaved).ToList();

            // With five saveable entries in insertion order, only the last three are serialized;
            // the older two stay in memory but drop out of storage.
            if (pkceCollection.Count > 3)
            {
                pkceCollection = pkceCollection.TakeLast<Pkce>(3).ToList();
            }

            // With no saveable entries nothing is written, so the previously stored value is left
            // as it was.
            if (pkceCollection.Count > 0)
            {
                var jsonString = JsonConvert.SerializeObject(pkceCollection);

                await _preferences.SetSecureAsync(
                    GlobalSetting.PkceDataPreferenceKey,
                    jsonString);
            }
        }

        private async Task InitializePkceCollection()
        {
            var jsonString = await _preferences.GetSecureAsync(GlobalSetting.PkceDataPreferenceKey);
            if (string.IsNullOrWhiteSpace(jsonString))
            {
                _pkceCollection = new List<Pkce>();
            }
            else
            {
                try
                {
                    _pkceCollection = JsonConvert.DeserializeObject<List<Pkce>>(jsonString);
                }
                catch
                {
                    // Unreadable stored JSON yields an empty list instead of an error for the
                    // caller.
                    _pkceCollection = new List<Pkce>();
                }
            }
        }
        #endregion
    }
}
