/*
 * Decides when two contact configurations count as the same setup, for sets or lookups that take
 * an IEqualityComparer. GetHashCode hashes only the subset Equals matches exactly, so equal
 * contacts land in one bucket.
 */
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    public sealed class CcaContactConfigurationComparer : IEqualityComparer<CcaContactConfiguration>
    {
        public bool Equals(CcaContactConfiguration x, CcaContactConfiguration y)
        {
            // Both contacts and their PersonalName are dereferenced directly, so they must be
            // non-null. The voicemail flag counts only when x is a warm transfer, and job titles
            // ignore case.
            var same =
                x.PersonalName.FirstName == y.PersonalName.FirstName &&
                x.PersonalName.LastName == y.PersonalName.LastName &&
                x.EmailAddress == y.EmailAddress &&
                x.IsMobilePhoneType == y.IsMobilePhoneType &&
                x.AnswerMode == y.AnswerMode &&
                (x.AnswerMode != AnswerModeType.WarmTransfer || x.IsCustomInstructionVoicemail == y.IsCustomInstructionVoicemail) &&
                string.Compare(x.JobTitle, y.JobTitle, true) == 0 &&
                PhoneNumbersEqual(x.PrimaryPhoneNumber, y.PrimaryPhoneNumber);

            return same;
        }

        /// <summary>
        /// Hashes only fields that Equals compares exactly, so two contacts that this comparer
        /// calls equal always hash alike.
        /// </summary>
        public int GetHashCode(CcaContactConfiguration obj)
        {
            // Unchecked lets the multiply-and-add wrap on overflow instead of throwing.
            unchecked
            {
                var hash = 17;
                hash = hash * 31 + (obj.PersonalName.FirstName?.GetHashCode() ?? 0);
                hash = hash * 31 + (obj.PersonalName.LastName?.GetHashCode() ?? 0);
                hash = hash * 31 + obj.IsMobilePhoneType.GetHashCode();
                hash = hash * 31 + obj.AnswerMode.GetHashCode();
                return hash;
            }
        }

        private bool PhoneNumbersEqual(PhoneNumber a, PhoneNumber b)
        {
            // Two missing numbers match and one missing never matches; otherwise the country ISO
            // code and the number must both agree.
            if (a is null && b is null)
                return true;

            if (a != null && b != null && a.CountryIsoCode == b.CountryIsoCode && a.TelephoneNumber == b.TelephoneNumber)
                return true;

            return false;
        }
    }
}
