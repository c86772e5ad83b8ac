namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// The guest's answer to the sign-in suggestion. Cancel is the default, so dismissing the
    /// popup counts as cancelling.
    /// </summary>
    public enum AuthSuggestionResult
    {
        Cancel = 0,
        Login,
        Register
    }
}
