/*
 * Builds tooltip and option-label text from translator lookups, and falls back when a lookup looks
 * untranslated, meaning it equals its key upper-cased with invariant culture. The other methods
 * all make that check through ValidateTranslation.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using System;

namespace GalroNex.Pantheon.Core.Managers.Helpers
{
    public static class FiscalStatusTooltipHelper
    {
        public static bool UpdateFiscalStatusTooltip(out string fiscalStatusTooltipTranslationKey, string tooltipTranslationKeyFirst, string tooltipTranslationKeySecond, ITranslator translator)
        {
            var tooltipTranslationValueFirst = translator[tooltipTranslationKeyFirst];
            var tooltipTranslationValueSecond = translator[tooltipTranslationKeySecond];
            // The out value is set even when the method returns false, so callers get the joined
            // text either way.
            fiscalStatusTooltipTranslationKey = $"{tooltipTranslationValueFirst}\n{tooltipTranslationValueSecond}";
            if (ValidateTranslation(tooltipTranslationKeyFirst, tooltipTranslationValueFirst) &&
                ValidateTranslation(tooltipTranslationKeySecond, tooltipTranslationValueSecond))
            {
                return true;
            }

            return false;
        }

        public static bool ValidateTranslation(string translationKey, string translationValue)
        {
            // The match is case-sensitive: key "fiscal.ok" with value "FISCAL.OK" fails, while
            // "Fiscal.Ok" passes.
            if (translationKey.ToUpperInvariant() == translationValue)
            {
                return false;
            }

            return true;
        }

        public static string GetCountrySpecificTranslationOrDefault(string translationKey, string translationValue, string defaultTranslationValue)
        {
            return ValidateTranslation(translationKey, translationValue) ? translationValue : defaultTranslationValue;
        }

        public static string GetExtendedDataFieldOptionLabel(string countryIsoCode, int? optionId, string optionKey, string optionValue, ITranslator translator)
        {
            // The key joins ISO code, option key and id; a null id adds nothing, so "DE", "Opt",
            // null gives "DEOpt".
            return ValidateTranslation($"{countryIsoCode}{optionKey}{optionId}", translator[$"{countryIsoCode}{optionKey}{optionId}"]) ? translator[$"{countryIsoCode}{optionKey}{optionId}"] : optionValue;
        }
    }
}
