/*
 * Describes a language by culture name, English, native and display names, a numeric LCID, a
 * right-to-left flag and a string id. A static Default slot holds one Language shared by all
 * callers.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class Language
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cultureName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string englishName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nativeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string displayName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int lcid;
        /// <summary>
        /// Defaults to false, so a language never given this value reads as not right-to-left.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isRtl;
        /// <summary>
        /// Static, so one value is shared by every caller rather than kept per instance. It is null
        /// until some caller assigns Default, and each assignment replaces it for every reader.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Language defaultLanguage;

        /// <summary>
        /// The string Id is stored apart from Lcid and CultureName, and none of the three is
        /// derived from another.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;

        public string CultureName
        {
            get => this.cultureName;
            set => this.cultureName = value;
        }

        public string EnglishName
        {
            get => this.englishName;
            set => this.englishName = value;
        }

        public string NativeName
        {
            get => this.nativeName;
            set => this.nativeName = value;
        }

        public string DisplayName
        {
            get => this.displayName;
            set => this.displayName = value;
        }

        public int Lcid
        {
            get => this.lcid;
            set => this.lcid = value;
        }

        public bool IsRtl
        {
            get => this.isRtl;
            set => this.isRtl = value;
        }

        public static Language Default
        {
            get => defaultLanguage;
            set => defaultLanguage = value;
        }

        public string Id
        {
            get => this.id;
            set => this.id = value;
        }

    }
}
