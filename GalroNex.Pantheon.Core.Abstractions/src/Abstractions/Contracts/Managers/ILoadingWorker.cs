/*
 * Each call returns an IDisposable, suited to a using block around the busy or loading work.
 */
using System;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ILoadingWorker
    {
        IDisposable Busy();
        IDisposable Loading(bool isTransparent = false);
        IDisposable BusyLoading(bool fullscreenLoading, bool isTransparent = false);
    }
}
