#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Starts the web sign-up and continues it when the browser returns to the app.
    /// </summary>
    public interface IRegistrationService
    {
        Task<bool> TryRegisterAsync(INavigationParameters? navigationParameters = null, CancellationToken cancellationToken = default);

        Task<bool> TryContinueRegistrationAsync(Uri uri, Action<bool>? onCompletion, Func<Task>? onRestartRegistrationFlow, Action? onAuthorizationStarted);
    }
}
