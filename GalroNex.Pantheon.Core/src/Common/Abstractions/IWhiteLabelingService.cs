namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The brand's own values (name and the like) by key.
    /// </summary>
    public interface IWhiteLabelingService
    {
        bool TryGetStringValue(string key, out string value);
    }
}
