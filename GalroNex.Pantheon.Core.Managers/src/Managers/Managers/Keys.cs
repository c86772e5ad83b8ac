namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Translation keys of the card payment manager.
    /// </summary>
    internal static class Keys
    {
        public const string PersonalPaymentCardTerms = nameof(PersonalPaymentCardTerms);
        public const string CompanyPaymentCardTerms = nameof(CompanyPaymentCardTerms);

        public static class Global
        {
            public const string SomethingWentWrong = nameof(SomethingWentWrong);
        }
    }
}
