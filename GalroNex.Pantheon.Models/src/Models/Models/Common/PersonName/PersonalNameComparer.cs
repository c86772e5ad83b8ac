using System;
using System.Collections.Generic;
using System.Globalization;

namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    /// <summary>
    /// IComparer implementation for ordering a list of <see cref="PersonalName"/> objects.
    /// </summary>
    public class PersonalNameComparer : IComparer<PersonalName>
    {
        #region Private Fields

        private readonly PersonalNameOrdering firstPersonalNameFormat;
        private readonly CultureInfo cultureInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// By default, sorting is by last name, then first name, in the current culture.
        /// </summary>
        public PersonalNameComparer(PersonalNameOrdering ordering = PersonalNameOrdering.FullnameLastname, CultureInfo cultureInfo = null)
        {
            this.firstPersonalNameFormat = ordering;
            // The culture is fixed here. A later change to CurrentCulture does not affect this
            // comparer.
            this.cultureInfo = cultureInfo ?? CultureInfo.CurrentCulture;
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public int Compare(PersonalName x, PersonalName y)
        {
            // Neither argument may be null; reading x or y members would throw. An undefined
            // ordering treats every pair as equal.
            return this.firstPersonalNameFormat switch
            {
                PersonalNameOrdering.FullnameLastname => this.CompareFull(
                    firstPair: (x.LastName, y.LastName), 
                    secondPair: (x.FirstName, y.FirstName)),
                PersonalNameOrdering.FullnameFirstname => this.CompareFull(
                    firstPair: (x.FirstName, y.FirstName), 
                    secondPair: (x.LastName, y.LastName)),
                PersonalNameOrdering.Initials => this.CompareUsingInitials(x, y),
                PersonalNameOrdering.AddressName => this.CompareUsingAddressName(x, y),
                _ => 0
            };
        }

        #endregion

        #region Compare Methods

        /// <summary>
        /// Compares Personal Name objects using their person's name initials
        /// </summary>
        private int CompareUsingInitials(PersonalName x, PersonalName y)
        {
            var initialX = x.ToString(PersonalNameFormat.Initials, this.cultureInfo);
            var initialY = y.ToString(PersonalNameFormat.Initials, this.cultureInfo);

            // The default second pair is (null, null), so only the initials decide.
            return this.CompareFull((initialX, initialY), default);
        }

        /// <summary>
        /// Compare Personal Name objects using their person's name for searches (e.g. where on a screen the user only sees the last name)
        /// </summary>
        private int CompareUsingAddressName(PersonalName x, PersonalName y)
        {
            // This is the same ja-JP rule as GetAddressName: last name for Japanese, first name
            // otherwise.
            return string.CompareOrdinal(this.cultureInfo.Name, LanguageCode.JAPAN_CULTURE_INFO_NAME) == 0 ?
                this.CompareFull(firstPair: (x.LastName, y.LastName), secondPair: default) :
                this.CompareFull(firstPair: (x.FirstName, y.FirstName), secondPair: default);
        }

        /// <summary>
        /// Compares two personal name objects first using the firstPair value. If 0, the compares via the secondPair value
        /// </summary>
        private int CompareFull((string firstNameOne, string firstNameTwo) firstPair, (string lastNameOne, string lastNameTwo) secondPair)
        {
            // String.Compare uses the current culture, not cultureInfo. Two null values count
            // as equal. A non-null value sorts after null.
            var innerPairResult = string.Compare(firstPair.firstNameOne, firstPair.firstNameTwo);
            if (0 != innerPairResult)
                return innerPairResult;

            var outerPairResult = string.Compare(secondPair.lastNameOne, secondPair.lastNameTwo);
            if (0 != outerPairResult)
                return outerPairResult;
            
            return 0;
        }

        #endregion
    }
}
