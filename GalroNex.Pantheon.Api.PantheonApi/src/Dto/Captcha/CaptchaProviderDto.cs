using System.ComponentModel;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Captcha
{
    /// <summary>
    /// Captcha response status
    /// Captcha responses are led by the Content Management Team
    /// Current value set is defined according to the values expected at the applications at the time that this model was created
    /// </summary>
    public enum CaptchaProviderDto
    {
        /// <summary>
        /// Use Google CAPTCHA on the applications
        /// </summary>
        [Description("google")]
        Google,

        /// <summary>
        /// Use HCaptcha on the applications
        /// </summary>
        [Description("hcaptcha")]
        HCaptcha,

        /// <summary>
        /// Do not use any captcha OR this value could not match with the ones above
        /// </summary>
        [Description(nameof(None))]
        None
    }
}
