namespace GalroNex.Pantheon.Models.Constants
{
    public static class FilterStatesKeysNames
    {
        public const string Types = nameof(Types);

        public const string Plans = nameof(Plans);

        public const string Regions = nameof(Regions);

        public const string Contacts = nameof(Contacts);

        public const string Brands = nameof(Brands);
    }
}
