namespace GalroNex.Pantheon.Models.Resources
{
    /// <summary>
    /// The filter resource strings. The resource file with their texts is not in the repository, so
    /// each one holds its own name.
    /// </summary>
    public static class Filter
    {
        public static class Category
        {
            public static string TitleCountry() => nameof(TitleCountry);

            public static string TitleDate() => nameof(TitleDate);

            public static string TitleLocation() => nameof(TitleLocation);

            public static string TitleStatus() => nameof(TitleStatus);
        }
    }
}
