namespace GalroNex.Pantheon.Core.Managers.Managers
{
    internal static class LanguageConstants
    {
        public const string EnterCompanyName = nameof(EnterCompanyName);
    }
}
