namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    /// <summary>
    /// Account Update Rules
    /// </summary>
    public class AccountUpdateRules
    {
        /// <summary>
        /// Rule that decides whether the tax number may be changed.
        /// </summary>
        public TaxNumberUpdateRule TaxNumberUpdateRule { get; set; }
    }
}
