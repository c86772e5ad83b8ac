// Stand-in for Xamarin.CommunityToolkit's TextCaseType (not served by any registry here): only the members this app calls.
namespace Xamarin.CommunityToolkit.Converters
{
    public enum TextCaseType
    {
        None,
        Upper,
        Lower,
    }
}
