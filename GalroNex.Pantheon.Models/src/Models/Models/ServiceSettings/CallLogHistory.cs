namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    /// <summary>
    /// One row of the call log history; its member names are the keys the search sorts by.
    /// </summary>
    public sealed class CallLogHistory
    {
        public string CallerId { get; set; }
    }
}
