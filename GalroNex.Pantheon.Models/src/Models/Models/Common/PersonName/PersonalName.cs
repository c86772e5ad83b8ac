using System.Globalization;

namespace GalroNex.Pantheon.Models.Models.Common.PersonName
{
    /// <summary>
    /// Generic Name or Names for a person (first name(s), last name(s), title(s), initials etc.)
    /// </summary>
    public sealed class PersonalName
    {
        #region Public Constants

        /// <summary>
        /// Japan language identifier i.e. ja-JP - used to determine whether format the name as Lastname/Surname first
        /// </summary>
        public const string JAPAN_CULTURE_INFO_NAME = "ja-JP";

        #endregion

        #region Private Fields

        /// <summary>
        /// Fields start empty, so a name made by the parameterless constructor formats without
        /// nulls. The setters still accept null.
        /// </summary>
        private string firstName = string.Empty;
        private string lastName = string.Empty;
        private string title = string.Empty;

        #endregion

        #region Public Properties

        public string FirstName
        {
            get => this.firstName;
            set => this.firstName = value;
        }

        public string LastName
        {
            get => this.lastName;
            set => this.lastName = value;
        }

        public string Title
        {
            get => this.title;
            set => this.title = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// An empty title makes full-name formatting use the format without a title.
        /// </summary>
        public PersonalName(string firstName, string lastName, string title = "")
        {
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Title = title;
        }

        /// <summary>
        /// The order is kept with the name; the formatting methods choose the order by culture.
        /// </summary>
        public PersonalName(string firstName, string lastName, PersonalNameOrder order)
            : this(firstName, lastName)
        {
            this.Order = order;
        }

        public PersonalNameOrder Order { get; }

        // Empty constructor for serialization
        public PersonalName()
        { }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public override string ToString()
        {
            // Short form in the current culture's order. Last name comes first only for ja-JP.
            return this.GetShortNameLastNameFirst(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Retrieves the name with the correct western or eastern slant. The overload of ToString() uses the default CurrentCulture
        /// </summary>
        /// <param name="cultureInfo">The culture to be used when determining the order of the returned string. If null is passed, it uses the default CurrentCulture</param>
        /// <returns>Formatted Name </returns>
        public string ToString(CultureInfo cultureInfo)
        {
            // A null culture, or one with an empty Name such as the invariant culture, falls back
            // to CurrentCulture.
            return !string.IsNullOrEmpty(cultureInfo?.Name) ? 
                this.GetShortNameLastNameFirst(cultureInfo) : 
                this.ToString();
        }

        /// <summary>
        /// Returns a person's name as specified by the <see cref="PersonalNameFormat"/>
        /// </summary>
        /// <param name="personalNameFormat">The format to use when returning the person's name</param>
        /// <param name="cultureInfo">The culture to use when returning the person's name. If not provided, the default CurrentCulture will be used</param>
        /// <returns>A string containing the person's name using the specified culture and format</returns>
        public string ToString(PersonalNameFormat personalNameFormat, CultureInfo cultureInfo = null)
        {
            // Only null falls back here. A culture with an empty Name is used as given and gets
            // Western order.
            cultureInfo ??= CultureInfo.CurrentCulture;

            // An undefined enum value yields an empty string instead of throwing.
            return personalNameFormat switch
            {
                PersonalNameFormat.FullName => this.GetFullNameWithTitle(cultureInfo),
                PersonalNameFormat.ShortName => this.GetShortNameLastNameFirst(cultureInfo),
                PersonalNameFormat.Initials => this.GetReversedInitials(),
                PersonalNameFormat.AddressName => this.GetAddressName(cultureInfo),
                _ => string.Empty
            };
        }

        #endregion

        #region Name Manipulation Methods

        private string GetFullNameWithTitle(CultureInfo cultureInfo)
        {
            // The match on the culture name is exact, so a neutral or other Japanese culture gets
            // Western order.
            if (cultureInfo.Name == LanguageCode.JAPAN_CULTURE_INFO_NAME)
            {
                // A null or empty title selects the format without a title. The Japanese argument
                // order is title, last name, first name.
                if (!string.IsNullOrEmpty(this.Title))
                    return string.Format(cultureInfo, LanguageCode.FULLNAME_WITH_TITLE_DISPLAY_FORMAT, this.Title, this.LastName, this.FirstName);
                return string.Format(cultureInfo, LanguageCode.FULLNAME_DISPLAY_FORMAT, this.LastName, this.FirstName);
            }

            if (!string.IsNullOrEmpty(this.Title))
                return string.Format(cultureInfo, LanguageCode.FULLNAME_WITH_TITLE_DISPLAY_FORMAT, this.Title, this.FirstName, this.LastName);
            return string.Format(cultureInfo, LanguageCode.FULLNAME_DISPLAY_FORMAT, this.FirstName, this.LastName);
        }

        private string GetShortNameLastNameFirst(CultureInfo cultureInfo)
        {
            if (cultureInfo.Name == LanguageCode.JAPAN_CULTURE_INFO_NAME)
            {
                return string.Format(cultureInfo, LanguageCode.FULLNAME_DISPLAY_FORMAT, this.LastName, this.FirstName);
            }

            return string.Format(cultureInfo, LanguageCode.FULLNAME_DISPLAY_FORMAT, this.FirstName, this.LastName);
        }

        private string GetReversedInitials()
        {
            // Initials are always the first-name letter then the last-name letter, whatever the
            // culture. A missing part is skipped, so "Ann" and "Lee" give "AL", and "Ann" with no
            // last name gives "A". Both empty gives an empty string.
            var initials = string.Empty;
            if (!string.IsNullOrEmpty(this.FirstName))
                initials += this.FirstName[0].ToString();
            if (!string.IsNullOrEmpty(this.LastName))
                initials += this.LastName[0].ToString();

            return initials;
        }

        private string GetAddressName(CultureInfo cultureInfo)
        {
            // The address form is the last name for ja-JP and the first name otherwise.
            if (cultureInfo.Name == LanguageCode.JAPAN_CULTURE_INFO_NAME)
                return this.LastName;
            return this.FirstName;
        }

        #endregion
    }
}
