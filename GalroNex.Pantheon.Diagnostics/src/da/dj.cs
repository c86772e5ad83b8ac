namespace da
{
    /// <summary>
    /// Hidden-string accessors of the Diagnostics assembly. Their byte table is not in the
    /// repository, so each accessor returns a blank and nothing is decoded.
    /// </summary>
    internal static class dj
    {
        internal static string a() => string.Empty;
    }
}
