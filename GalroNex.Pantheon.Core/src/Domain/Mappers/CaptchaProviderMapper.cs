/*
 * Converts the API captcha provider value to the model CaptchaProvider through a single explicit
 * cast, with no null check or per-value mapping.
 */
namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using Api.PantheonApi.Dto.Captcha;
    using Pantheon.Models.Models.Captcha;

    public static class CaptchaProviderMapper
    {
        public static CaptchaProvider ToCaptchaProvider(this CaptchaProviderDto dto)
        {
            return (global::GalroNex.Pantheon.Models.Models.Captcha.CaptchaProvider)dto;
        }
    }
}
