using System.Linq;
using System.Text.RegularExpressions;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Patterns;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    /// <summary>
    /// 	Extension methods for Number type operations.
    /// </summary>
    public static class PhoneNumberExtensions
    {
        /// <summary>
        /// Gets the phone without dial code.
        /// </summary>
        /// <returns>The phone without dial code.</returns>
        /// <param name="telephoneNumber">Telephone number.</param>
        /// <param name="phoneNumberCountryCode">Phone number country code.</param>
        public static string GetPhoneWithoutDialCode(this string telephoneNumber, string phoneNumberCountryCode)
        {
            // If the string is null or empty
            if (string.IsNullOrEmpty(telephoneNumber))
            {
                // Return an empty string
                return string.Empty;
            }

            // If the country code is empty
            if (string.IsNullOrEmpty(phoneNumberCountryCode))
            {
                // Without a country code the number is returned unchanged, without the regex
                // cleanup below.
                return telephoneNumber;
            }

            // The code is removed only as a leading prefix (after any non-digit characters such as
            // '+'), then the regex strips what remains; digits inside the number are kept.
            var withoutCode = Regex.Replace(telephoneNumber, "^\\D*" + Regex.Escape(phoneNumberCountryCode), string.Empty);
            return Regex.Replace(withoutCode, Constants.String.REMOVE_NUMBERS_REGEX, string.Empty);
        }

        /// <summary>
        /// Drops everything up to and including the first space, then all other spaces, e.g. "+44
        /// 7700 900" gives "7700900"; with no space, IndexOf gives -1 so nothing is cut.
        /// </summary>
        public static string GetPhoneWithoutCode(string telephoneNumber) => telephoneNumber?.Remove(0, telephoneNumber.IndexOf(' ') + 1).Replace(Constants.String.SPACE, Constants.String.EMPTY);

        /// <summary>
        /// An empty secondary number counts as valid because it is optional; otherwise the caller's
        /// validation result decides.
        /// </summary>
        public static bool CheckSecondPhoneNumberValidity(this string phoneSecondaryNumber, bool isValid)
        {
            // If secondary number is empty return valid
            if (string.IsNullOrEmpty(phoneSecondaryNumber)) return true;
            // If it's valid return valid
            if (isValid) return true;

            return false;
        }

        /// <summary>
        /// Removes the dial code from number.
        /// </summary>
        /// <returns>The dial code from number.</returns>
        /// <param name="phoneNumber">Phone number.</param>
        /// <param name="dialCode">Dial code.</param>
        public static string RemoveDialCodeFromNumber(string phoneNumber, string dialCode)
        {
            // A null dial code leaves the number as is instead of throwing in Replace.
            if (phoneNumber is null || dialCode is null) return phoneNumber;

            // Trim drops the space left between the dial code and the number.
            return phoneNumber.Replace(dialCode, Constants.String.EMPTY).Trim();
        }

        /// <summary>
        /// Checks the phone number validity.
        /// </summary>
        /// <returns><c>true</c>, if phone number validity was checked, <c>false</c> otherwise.</returns>
        /// <param name="phoneNumber">Phone number.</param>
        public static bool CheckPhoneNumberValidity(this string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber))
            {
                return false;
            }

            return Regex.IsMatch(phoneNumber, Constants.String.NUMBERS_REGEX);
        }

        /// <summary>
        /// Gets the phone number for update.
        /// </summary>
        /// <returns>The phone number for update.</returns>
        /// <param name="phone">The <see cref="Validatable{T}"/> containing this string</param>
        /// <param name="phoneCountry">The <see cref="Country"/> this number belongs to</param>
        public static PhoneNumber GetPhoneNumberForUpdate(this Validatable<string> phone, Country phoneCountry)
        {
            // No number is built when value or country is missing, so callers must handle null.
            if (phone is null || phone.Value.IsNullOrEmpty() || phoneCountry is null)
            {
                return null;
            }

            // The number is stored as dial code, space, local number, the layout
            // GetPhoneWithoutCode splits on the first space.
            return new PhoneNumber
            {
                CountryIsoCode = phoneCountry.IsoCodeThreeLetter,
                TelephoneNumber = $"{phoneCountry.DialCode}{Constants.String.SPACE}{phone.Value}",
                Type = PhoneNumberType.Mobile
            };
        }
    }

}
