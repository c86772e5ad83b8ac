namespace GalroNex.Pantheon.Models.Resources
{
    /// <summary>
    /// The app's resource strings. The resource file with their texts is not in the repository, so each
    /// one holds its own name.
    /// </summary>
    public static class Strings
    {
        public static string DateRange => nameof(DateRange);

        public static string Features => nameof(Features);

        public static string Location => nameof(Location);

        public static string Status => nameof(Status);

        public static string Type => nameof(Type);
    }
}
