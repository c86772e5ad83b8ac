/*
 * Captcha choices; the first provider is 0, so an unset value selects it rather than None (2).
 */
namespace GalroNex.Pantheon.Models.Models.Captcha
{
    public enum CaptchaProvider
    {
        Google = 0,
        HCaptcha = 1,
        None = 2,
        NoCaptcha = None
    }
}
