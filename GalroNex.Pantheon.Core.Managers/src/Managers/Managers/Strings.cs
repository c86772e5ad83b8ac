namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Translation keys of the profile manager's error messages.
    /// </summary>
    internal static class Strings
    {
        public const string PanEmailExists = nameof(PanEmailExists);
        public const string ProfileInputValidationError = nameof(ProfileInputValidationError);
    }
}
