/*
 * Default sort settings: the direction Asc and a default SortBy string.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public static class SortingDefault
    {
        public const SortDirectionType Direction = SortDirectionType.Asc;
        public const string SortBy = "";
    }
}
