/*
 * Watches device connectivity and raises a bool event only when internet access actually flips,
 * while IsConnected answers the current state on demand. The constructor subscribes to the
 * platform event and Dispose unsubscribes, so an undisposed tracker stays referenced by the
 * connectivity source.
 */
using System;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials.Interfaces;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class ConnectivityTracker : IConnectivityTracker, IDisposable
{
	private readonly IConnectivity connectivity;
	/// <summary>
	/// Null until the first platform event, so that first event always fires OnConnectivityChanged.
	/// </summary>
	private bool? _isConnected;

	public ConnectivityTracker(IConnectivity connectivity)
	{
		this.connectivity = connectivity;
		this.connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
	}

	public event EventHandler<bool>? OnConnectivityChanged;

	public bool IsConnected => connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet;

	private void Connectivity_ConnectivityChanged(object? sender, Xamarin.Essentials.ConnectivityChangedEventArgs e)
	{
		bool isConnected = e.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet;
		if (isConnected != _isConnected)
		{
			_isConnected = isConnected;
			OnConnectivityChanged?.Invoke(this, isConnected);
		}
	}

	public void Dispose() => connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
}
