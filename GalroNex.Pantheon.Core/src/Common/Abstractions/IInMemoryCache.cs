namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The cache kept in memory for this run of the app.
    /// </summary>
    public interface IInMemoryCache : ICache
    {
    }
}
