// Navigation parameter names of the call answering settings page (written from DeepLinkRouteKeys, its only caller).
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
