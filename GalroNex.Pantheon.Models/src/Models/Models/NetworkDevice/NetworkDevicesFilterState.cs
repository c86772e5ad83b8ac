using System.Collections.Generic;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents the Filter state for Network Devices.
/// </summary>
public sealed class NetworkDevicesFilterState : FilterState
{
    /// <summary>
    /// Gets or sets the Selected Contact Id.
    /// </summary>
    public string SelectedContactId { get; set; }

    /// <summary>
    /// Gets or sets the MAC Address.
    /// </summary>
    public string MacAddress { get; set; }

    /// <inheritdoc/>
    public override Dictionary<string, int> FolderFiltersApplied
    {
        get
        {
            // A new dictionary is built on every read, so changes made to the returned dictionary
            // are not kept.
            var folderFiltersApplied = new Dictionary<string, int>();

            // FoldersKeys builds a fresh list on each read; index 0 is the contact key and index 1
            // is the MAC address key, so this order must match that list.
            var contactFolderKey = this.FoldersKeys[0];
            // Each folder counts as 0 or 1 applied filter; a null, empty or whitespace value
            // counts as not applied.
            folderFiltersApplied[contactFolderKey] = string.IsNullOrWhiteSpace(this.SelectedContactId) ? 0 : 1;

            var macAddressFolderKey = this.FoldersKeys[1];
            folderFiltersApplied[macAddressFolderKey] = string.IsNullOrWhiteSpace(this.MacAddress) ? 0 : 1;

            return folderFiltersApplied;
        }
    }

    /// <summary>
    /// Gets the list of keys for Folders.
    /// </summary>
    public override List<string> FoldersKeys
        => new()
        {
            ResourceTable.NetworkDevices_Folder_Contact_Key,
            ResourceTable.NetworkDevices_Folder_MacAddress_Key
        };

    /// <inheritdoc/>
    public override FilterState Copy() => (NetworkDevicesFilterState)base.MemberwiseClone();
}
