namespace GalroNex.Pantheon.Models
{
    /// <summary>
    /// Resource strings of the Models assembly that Price.ToString uses. The resource file with
    /// their texts is not in the repository, so each one is blank until it is supplied.
    /// </summary>
    internal static class R
    {
        internal static string name_value => string.Empty;

        internal static string unit_id_with_name => string.Empty;

        internal static string amount_ex_tax => string.Empty;

        internal static string tax => string.Empty;

        internal static string total_discount => string.Empty;

        internal static string id => string.Empty;

        internal static string unit_discount => string.Empty;

        internal static string discount_percentage => string.Empty;

        internal static string services_fee => string.Empty;
    }
}
