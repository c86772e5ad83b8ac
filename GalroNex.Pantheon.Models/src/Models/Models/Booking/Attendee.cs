#nullable enable
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Represents an attendee of a booking
    /// </summary>
    /// <seealso cref="GalroNex.Pantheon.Models.Models.Booking" />
    public sealed class Attendee
    {
        /// <summary>
        /// Backing field for <see cref="Email"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? email;

        /// <summary>
        /// Backing field for <see cref="PersonalName"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersonalName personalName = new PersonalName();

        /// <summary>
        /// Backing field for <see cref="LanguageId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? languageId;

        /// <summary>
        /// Gets or sets the name of the personal.
        /// </summary>
        /// <value>The name of the personal.</value>
        public PersonalName PersonalName
        {
            // PersonalName starts as a new empty instance, so ToString can call it without a null
            // check unless the setter has been given null.
            get => personalName;
            set => personalName = value;
        }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string? Email
        {
            get => email;
            set => email = value;
        }

        /// <summary>
        /// Gets or sets the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        public int? LanguageId
        {
            get => languageId;
            set => languageId = value;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The short-form name is preferred; when it is null, empty or whitespace, the email is
            // shown instead. The name is formatted twice, once for the test and once for the
            // result.
            return string.IsNullOrWhiteSpace(PersonalName.ToString(PersonalNameFormat.ShortName, null))
                ? Email!
                : PersonalName.ToString(PersonalNameFormat.ShortName, null);
        }
    }
}
