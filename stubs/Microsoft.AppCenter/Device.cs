// Stand-in for Microsoft.AppCenter's Device (not served by any registry here): only the members this app calls.
namespace Microsoft.AppCenter
{
    /// <summary>
    /// The device a report came from.
    /// </summary>
    public class Device
    {
        public string Model { get; set; }
    }
}
