using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Waits for a time span (replaceable where a wait must not really pass).
    /// </summary>
    public interface ITaskDelayer
    {
        Task Delay(TimeSpan delay);
    }
}
