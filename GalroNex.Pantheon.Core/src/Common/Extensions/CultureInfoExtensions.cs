/*
 * Tests whether a culture's two-letter ISO language name equals one fixed code; a null culture
 * yields false.
 */
using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Text;
using System.Globalization;

namespace GalroNex.Pantheon.Core.Common.Extensions;

public static class CultureInfoExtensions
{
    public static bool IsArabic(this CultureInfo cultureInfo)
    {
        if (cultureInfo is null) 
            return false;

        // The comparison with the Base64-decoded constant is ordinal and case-sensitive.
        return cultureInfo.TwoLetterISOLanguageName.Equals(Base64Decode("YXI="));
    }

    private static string Base64Decode(string value) => Encoding.UTF8.GetString(Convert.FromBase64String(value));
}
