namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The cache kept on disk (survives restarts); entries expire.
    /// </summary>
    public interface IFileStorageCache : ICache
    {
    }
}
