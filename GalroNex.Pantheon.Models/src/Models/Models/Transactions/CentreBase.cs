using Newtonsoft.Json.Linq;

namespace GalroNex.Pantheon.Models.Models.Transactions
{
    /// <summary>
    /// The local parent centre, it only includes the centre name and number
    /// </summary>
    public sealed class CentreBase
    {
        /// <summary>
        /// The numeric id
        /// </summary>
        public int CentreNumber { get; set; }

        /// <summary>
        /// Name of the Centre
        /// </summary>
        public string Name { get; set; }
    }
}
