namespace GalroNex.Pantheon.Models.Models.UiConfiguration
{
    /// <summary>
    /// Password policy.
    /// Use Fallback constants if Password Policy APIs fails.
    /// </summary>
    public sealed class PasswordPolicy
    {
        /// <summary>
        /// Min password legth fallback constant.
        /// </summary>
        public const int FALLBACK_MIN_LENGTH = 8;
        /// <summary>
        /// Max password legth fallback constant.
        /// </summary>
        public const int FALLBACK_MAX_LENGTH = 50;

        /// <summary>
        /// Minimum password length
        /// </summary>
        public int? MinimumLength { get; set; }

        /// <summary>
        /// Maximum password length
        /// </summary>
        public int? MaximumLength { get; set; }
        /// <summary>
        /// Password acceptance regex
        /// </summary>
        public string Regex { get; set; }

        /// <summary>
        /// Minimum mobile version accepting the new password
        /// </summary>
        public string MinimumMobileVersion { get; set; }
    }
}
