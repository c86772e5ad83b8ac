using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Contact language helper
    /// </summary>
    public sealed class ContactLanguage
    {
        #region Properties

        /// <summary>
        /// Contact auto-complete property
        /// </summary>
        public TeamMemberModel? Contact { get; set; }

        /// <summary>
        /// Language
        /// </summary>
        public Language? SelectedLanguage { get; set; }

        #endregion
    }
}
