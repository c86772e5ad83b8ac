/*
 * Cleans, splits, validates and builds phone-number strings, mostly as string extensions, using
 * regex patterns from LazyStrings. GetPhoneNumberForUpdate writes a number as the dial code, a
 * space, then the entered digits. GetPhoneWithoutCode takes that form apart again by dropping
 * everything up to the first space.
 */
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using System.Text.RegularExpressions;
using Resources;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class PhoneNumberExtensions
    {
        /// <summary>
        /// Removes the code only as a leading prefix (after any non-digits such as '+'), then strips
        /// whatever the cleanup pattern matches; digits inside the number are kept.
        /// </summary>
        public static string GetPhoneWithoutDialCode(this string telephoneNumber, string phoneNumberCountryCode)
        {
            if (string.IsNullOrEmpty(telephoneNumber))
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(phoneNumberCountryCode))
            {
                return telephoneNumber;
            }

            // Regex.Escape makes characters such as '+' in the code match literally. For example,
            // "+44 7700 900" with code "44" becomes " 7700 900" before the cleanup pattern runs.
            var cleanTelephoneNumber = Regex.Replace(telephoneNumber, "^\\D*" + Regex.Escape(phoneNumberCountryCode), string.Empty);
            return Regex.Replace(cleanTelephoneNumber, LazyStrings.PhoneCleanupPattern(), string.Empty);
        }

        public static string GetPhoneWithoutCode(this string telephoneNumber)
        {
            // If there is no space, IndexOf returns -1, so nothing is removed before the spaces
            // are stripped. For example, "+44 7700 900" gives "7700900".
            return telephoneNumber?.Remove(0, telephoneNumber.IndexOf(' ') + 1).Replace(" ", string.Empty);
        }

        /// <summary>
        /// An empty secondary number is accepted because it is optional; otherwise the caller's
        /// isValid flag decides.
        /// </summary>
        public static bool CheckSecondPhoneNumberValidity(this string phoneSecondaryNumber, bool isValid)
        {
            if (string.IsNullOrEmpty(phoneSecondaryNumber))
                return true;
            if (isValid)
                return true;
            return false;
        }

        /// <summary>
        /// This is not an extension method. It removes every occurrence of dialCode anywhere in the
        /// string and then trims, so "+44 7700" with "+44" gives "7700".
        /// </summary>
        public static string RemoveDialCodeFromNumber(string phoneNumber, string dialCode)
        {
            if (phoneNumber == null || dialCode == null)
                return phoneNumber;
            return phoneNumber.Replace(dialCode, string.Empty).Trim();
        }

        public static bool CheckPhoneNumberValidity(this string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber))
            {
                return false;
            }

            // Null or empty input is rejected before the pattern is tried.
            return Regex.IsMatch(phoneNumber, LazyStrings.PhoneValidationPattern());
        }
        
        public static PhoneNumber GetPhoneNumberForUpdate(this Validatable<string> phone, Models.Models.Common.Country phoneCountry)
        {
            // Value is checked with the IEnumerable IsNullOrEmpty extension, so a whitespace-only
            // value passes. For dial code "+44" and value "7700900", TelephoneNumber becomes "+44
            // 7700900". The type is always Mobile.
            if (phone == null ||
                phone.Value.IsNullOrEmpty() ||
                phoneCountry == null)
                return null;
            
            return new PhoneNumber
            {
                CountryIsoCode = phoneCountry.IsoCodeThreeLetter,
                TelephoneNumber = $"{phoneCountry.DialCode} {phone.Value}",
                Type = PhoneNumberType.Mobile
            };
        }
    }
}
