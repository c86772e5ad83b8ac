// Stand-in for Xamarin.CommunityToolkit's MultiBindingCondition (not served by any registry here): only the members this app calls.
namespace Xamarin.CommunityToolkit.Helpers
{
    public enum MultiBindingCondition
    {
        None,
        All,
        Any,
        Exact,
    }
}
