namespace GalroNex.Pantheon.Models.Models
{
    public static class Constants
    {
        public const string Country = nameof(Country);

        public const string Center = nameof(Center);

        public const string Contact = nameof(Contact);

        public const string Date = nameof(Date);

        public const string ShowCanceled = nameof(ShowCanceled);

        /// <summary>
        /// Translation key of the "directions with" label; {0} is the map provider.
        /// </summary>
        public const string DirectionsToTranslationKey = nameof(DirectionsToTranslationKey) + "_{0}";
    }
}
