/*
 * Converts configuration objects from the Pantheon API into the app's model types. The UI
 * configuration mapper copies each setting field for field, converts the nested password policy
 * and falls back to a default phone pattern. The deep link mapper copies routes and parameters.
 * Each mapper is an extension method that returns null for a null input instead of throwing, so
 * callers must check the result.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.DeepLink;
using GalroNex.Pantheon.Api.PantheonApi.Dto.UiConfiguration;
using GalroNex.Pantheon.Models.Models.DeepLink;
using GalroNex.Pantheon.Models.Models.UiConfiguration;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class UiConfigurationMapper
    {
        public static UiConfiguration ToUiConfiguration(this UiConfigurationDto uiConfiguration)
        {
            // A missing configuration yields null rather than an object filled with defaults.
            if (uiConfiguration == null)
            {
                return null;
            }

            // PasswordPolicy goes through ToPasswordPolicy, which returns null for a null DTO, so
            // a missing policy becomes a null property. Because it is an extension method, calling
            // it on a null DTO is allowed. PhoneRegex is the only field given a fallback: it uses
            // Constants.Regex.PhoneDefaultRegex when the API sends null. Every other field,
            // including the other regex patterns, keeps whatever value was sent.
            return new UiConfiguration
            {
                HasPartnerOffers = uiConfiguration.HasPartnerOffers,
                ManualAccountUpdateDays = uiConfiguration.ManualAccountUpdateDays,
                IPhoneAppLink = uiConfiguration.IPhoneAppLink,
                AndroidAppLink = uiConfiguration.AndroidAppLink,
                PasswordPolicy = uiConfiguration.PasswordPolicy.ToPasswordPolicy(),
                HCaptchaSiteKey = uiConfiguration.HCaptchaSiteKey,
                GooglereCaptchaSiteKey = uiConfiguration.GoogleReCaptchaSiteKey,
                AccessCardNumberRegex = uiConfiguration.AccessCardNumberRegex,
                EmailRegex = uiConfiguration.EmailRegex,
                MacAddressRegex = uiConfiguration.MacAddressRegex,
                MacAddressNotRandomizedRegex = uiConfiguration.MacAddressNotRandomizedRegex,
                PhoneRegex = uiConfiguration.PhoneRegex ?? Constants.Regex.PhoneDefaultRegex,
                ResendEmailTimeout = uiConfiguration.ResendEmailTimeout,
                MaintenanceMode = uiConfiguration.MaintenanceMode,
                FavouriteLocationsMaxNumber = uiConfiguration.FavouriteLocationsMaxNumber,
                EventSpaceLink = uiConfiguration.EventSpaceLink,
                CanPurchaseMembership = uiConfiguration.CanPurchaseMembership,
                IsPersonalPaymentCardsEnabled = uiConfiguration.IsPersonalPaymentCardsEnabled,
                UseExternalRegistration = uiConfiguration.UseExternalRegistration,
                SilentRefreshIntervalInSeconds = uiConfiguration.SilentRefreshIntervalInSeconds
            };
        }

        public static PasswordPolicy ToPasswordPolicy(this PasswordPolicyDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new PasswordPolicy
            {
                MaximumLength = dto.MaximumLength,
                MinimumLength = dto.MinimumLength,
                MinimumMobileVersion = dto.MinimumMobileVersion,
                Regex = dto.Regex
            };
        }

        public static DeepLink ToDeepLink(this DeepLinkDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new DeepLink
            {
                Routes = dto.Routes,
                Params = dto.Params
            };
        }
    }
}
