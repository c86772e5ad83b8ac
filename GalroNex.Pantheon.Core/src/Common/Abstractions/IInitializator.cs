/*
 * Application start-up contract; Initialized is a Lazy<Task>, so the start-up task is created
 * once, on first access.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;
    using System.Threading.Tasks;

    public interface IInitializator
    {
        Task InitializeApplicationAsync(bool needInitialize=false);

        bool IsInitialized { get; set; }
        bool IsRestoringUserFlow { get; set; }
        Lazy<Task> Initialized { get; }
    }
}
