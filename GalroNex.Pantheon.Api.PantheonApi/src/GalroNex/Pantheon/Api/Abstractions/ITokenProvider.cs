/*
 * Holds the current token and authentication type. Setting, switching and the saved-token check
 * are asynchronous, while RemoveToken is synchronous.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Authentication;

namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface ITokenProvider
    {
        string Token { get; }
        AuthenticationType AuthenticationType { get; }
        bool IsAuthenticated { get; }

        Task SetToken(string token);
        void RemoveToken();
        Task SwitchToken(string token);
        Task SetAuthenticationType(AuthenticationType authenticationType);
        Task<bool> HasTokenSaved();
    }
}
