namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Translation keys and fixed formats of the agreement texts the mappers build.
    /// </summary>
    internal static class LocalizationKeys
    {
        public const string XColonY = "COMMON.X_COLON_Y";
        /// <summary>
        /// Used as a format itself, not translated: the price, then the period.
        /// </summary>
        public const string XPerY = "{0} / {1}";
        public const string Start = "COMMON.START";
        public const string CommenceDate = "COMMON.COMMENCE_DATE";
        public const string End = "COMMON.END";
        public const string ExpiryDate = "COMMON.EXPIRY_DATE";
        public const string RenewalStartDate = "COMMON.RENEWAL_START_DATE";
        public const string AgreementYears = "COMMON.AGREEMENT_YEARS";
        /// <summary>
        /// The placeholder name AgreementYears' text carries for the term.
        /// </summary>
        public const string AgreementTerm = "agreementTerm";
        /// <summary>
        /// Passed as the personal name's title when the contact has none.
        /// </summary>
        public const string No = "";
        /// <summary>
        /// Joins the paragraphs of an agreement description.
        /// </summary>
        public const string PreventBreakingLine = "\n";
    }
}
