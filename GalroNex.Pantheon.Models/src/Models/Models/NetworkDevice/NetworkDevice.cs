using System;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a network device in the network.
/// </summary>
public sealed class NetworkDevice : ObservableObject
{
    /// <summary>
    /// Gets or sets the event invoker that propagates the IsSelected value.
    /// </summary>
    public Action<NetworkDevice> SelectionChanged { get; set; }

    /// <summary>
    /// Gets or sets the Id of the network device.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the Id of the Contact.
    /// </summary>
    public string ContactId { get; set; }

    /// <summary>
    /// Gets or sets the Name of the Contact.
    /// </summary>
    public string ContactName { get; set; }

    /// <summary>
    /// Gets or sets the Name of the device.
    /// </summary>
    public string DeviceName { get; set; }

    /// <summary>
    /// Gets or sets the status of the network device.
    /// </summary>
    public string NetworkDeviceStatus { get; set; }

    /// <summary>
    /// Gets or sets the MAC Address.
    /// </summary>
    public string MacAddress { get; set; }

    /// <summary>
    /// Gets or sets the Effective End date of the device.
    /// </summary>
    public DateTime? EffectiveEndDate { get; set; }

    /// <summary>
    /// Gets a value indicating whether the expiration date is available or not.
    /// </summary>
    public bool IsExpirationDateAvailable => this.EffectiveEndDate.HasValue;

    /// <summary>
    /// Gets a value indicating whether the network device is expired or not.
    /// </summary>
    public bool IsExpired => this.EffectiveEndDate.GetValueOrDefault(DateTime.MaxValue).ToUniversalTime() < DateTime.UtcNow;

    /// <summary>
    /// Backing field for IsSelected, so the setter can raise change notification and then run the
    /// SelectionChanged callback.
    /// </summary>
    private bool isSelected;
    /// <summary>
    /// Gets or sets a value indicating whether the device was selected or not.
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return this.isSelected;
        }

        set
        {
            // SetProperty runs first so that the SelectionChanged handler reads the new IsSelected
            // value.
            this.SetProperty(ref this.isSelected, value);
            // Runs on every set, even when the value is unchanged, and does nothing while no
            // handler has been assigned.
            this.SelectionChanged?.Invoke(this);
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the device was expanded or not.
    /// </summary>
    [JsonIgnore]
    public bool IsExpanded { get; set; }
}
