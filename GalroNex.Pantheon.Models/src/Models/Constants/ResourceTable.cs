namespace GalroNex.Pantheon.Models.Constants
{
    public static class ResourceTable
    {
        public const string NetworkDevices_Folder_Contact_Key = nameof(NetworkDevices_Folder_Contact_Key);

        public const string NetworkDevices_Folder_MacAddress_Key = nameof(NetworkDevices_Folder_MacAddress_Key);

        /// <summary>
        /// The device field the list sorts by.
        /// </summary>
        public const string NetworkDevices_SortBy_MacAddress = "MacAddress";
    }
}
