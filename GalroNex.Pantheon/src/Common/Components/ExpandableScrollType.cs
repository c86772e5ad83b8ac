namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Where an ExpandableLayout scrolls its enclosing ScrollView when it expands.
    /// </summary>
    public enum ExpandableScrollType
    {
        None,
        ParentTop
    }
}
