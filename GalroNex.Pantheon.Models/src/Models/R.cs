namespace GalroNex.Pantheon.Models
{
    /// <summary>
    /// Resource strings of the Models assembly that Price.ToString uses. The resource file with
    /// their texts is not in the repository, so each one holds its own name (the two formats a plain layout).
    /// </summary>
    internal static class R
    {
        internal static string name_value => "{0}: {1}";

        internal static string unit_id_with_name => "{0}: {1} {2}";

        internal static string amount_ex_tax => nameof(amount_ex_tax);

        internal static string tax => nameof(tax);

        internal static string total_discount => nameof(total_discount);

        internal static string id => nameof(id);

        internal static string unit_discount => nameof(unit_discount);

        internal static string discount_percentage => nameof(discount_percentage);

        internal static string services_fee => nameof(services_fee);
    }
}
