// Stand-in for FFImageLoading's ITransformation (not served by any registry here): only what this app's XAML needs.
namespace FFImageLoading.Work
{
    /// <summary>
    /// A change applied to an image after it is decoded; the key tells transformations apart.
    /// </summary>
    public interface ITransformation
    {
        string Key { get; }
    }
}
