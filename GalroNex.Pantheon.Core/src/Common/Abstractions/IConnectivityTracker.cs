/*
 * Reports current connectivity and raises an event carrying the new bool state.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;

    public interface IConnectivityTracker
    {
        bool IsConnected { get; }

        event EventHandler<bool> OnConnectivityChanged;
    }
}
