// Navigation parameter names of the call answering settings page (used only by DeepLinkRouteKeys).
namespace GalroNex.Pantheon.Core.Consts
{
    /// <summary>
    /// Names of the parameters a link to the call answering settings page carries.
    /// </summary>
    public static class CallAnsweringSettingsNavigationParam
    {
        public const string ParamsToEditCa = nameof(ParamsToEditCa);
    }
}
