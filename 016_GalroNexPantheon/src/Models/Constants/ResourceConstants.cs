namespace GalroNex.Pantheon.Models.Constants
{
    public static class ResourceConstants
    {
        public const string Locations = nameof(Locations);

        public const string Products = nameof(Products);
    }
}
