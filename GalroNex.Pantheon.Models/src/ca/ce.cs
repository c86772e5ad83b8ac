namespace ca
{
    /// <summary>
    /// Hidden-string accessors of the Models assembly. Their byte table is not in the repository,
    /// so each accessor returns a blank and nothing is decoded.
    /// </summary>
    internal static class ce
    {
        internal static string ai() => string.Empty;
        internal static string aj() => string.Empty;
        internal static string aJ() => string.Empty;
        internal static string aK() => string.Empty;
        internal static string Bu() => string.Empty;
        internal static string BV() => string.Empty;
        internal static string Bv() => string.Empty;
        internal static string Bw() => string.Empty;
        internal static string Bx() => string.Empty;
        internal static string BX() => string.Empty;
        internal static string BY() => string.Empty;
    }
}
