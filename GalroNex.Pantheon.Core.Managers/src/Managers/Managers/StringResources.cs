namespace GalroNex.Pantheon.Core.Managers.Managers
{
    internal static class StringResources
    {
        public const string Validation_Postcode = nameof(Validation_Postcode);
    }
}
