namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Glyphs of the membership benefits (PantheonIcons font). The font's codes are not in the
    /// repository, so each glyph is its name until they are known.
    /// </summary>
    internal static class Icon
    {
        public const string BenefitConvenient = nameof(BenefitConvenient);
        public const string BenefitOneDestination = nameof(BenefitOneDestination);
        public const string BenefitOneCommunity = nameof(BenefitOneCommunity);
    }
}
