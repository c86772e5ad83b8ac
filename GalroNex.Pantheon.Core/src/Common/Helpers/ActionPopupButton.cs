using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Represents button in popup
    /// </summary>
    public sealed class ActionPopupButton
    {
        #region Properties

        /// <summary>
        /// Button title
        /// </summary>
        public string? Title { get; set; }

        /// <summary>
        /// Button string code
        /// </summary>
        public int ButtonCode { get; set; }

        /// <summary>
        /// Defines button style
        /// </summary>
        public ActionPopupButtonStyle ButtonStyle { get; set; }

        #endregion
    }
}
