namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Indicates a main tab page that routes will use to determine if the tab has already been opened.
    /// </summary>
    public interface ITaggedPage
    {
        /// <summary>
        /// Must be unique per tab, because routes match tabs by this id.
        /// </summary>
        string TagId { get; }
    }
}
