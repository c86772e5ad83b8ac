/*
 * Joins the translations of two keys into one two-line tooltip and reports whether both lookups
 * succeeded, where a lookup counts as failed when the translator returns the key unchanged.
 */
using System;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.Common.Helpers;

public static class FiscalStatusTooltipHelper
{
    public static bool UpdateFiscalStatusTooltip(
        out string fiscalStatusTooltipTranslationKey,
        string tooltipTranslationKeyFirst,
        string tooltipTranslationKeySecond,
        ITranslator translator)
    {

        string fieldInformationHelperLanguageKeyFirst = translator[tooltipTranslationKeyFirst];
        string fieldInformationHelperLanguageKeySecond = translator[tooltipTranslationKeySecond];

        // The out value is assigned before validation, so callers get the joined text even when
        // false is returned; translations "A" and "B" give "A", a newline, then "B".
        fiscalStatusTooltipTranslationKey = fieldInformationHelperLanguageKeyFirst + Environment.NewLine + fieldInformationHelperLanguageKeySecond;
        if (ValidateTranslation(tooltipTranslationKeyFirst, fieldInformationHelperLanguageKeyFirst) && ValidateTranslation(tooltipTranslationKeySecond, fieldInformationHelperLanguageKeySecond))
        {
            return true;
        }

        return false;
    }

    public static bool ValidateTranslation(string translationKey, string translationValue)
    {

        // This is an ordinal string comparison, so a value differing only in case counts as valid.
        if (translationKey == translationValue)
        {
            return false;
        }

        return true;
    }

    public static string GetCountrySpecificTranslationOrDefault(string translationKey, string translationValue, string defaultTranslationValue)
    {
        // The default is used only when the value exactly equals its key.
        return ValidateTranslation(translationKey, translationValue) ? translationValue : defaultTranslationValue;
    }
}
