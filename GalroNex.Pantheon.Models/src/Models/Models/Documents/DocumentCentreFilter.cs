/*
 * Holds one centre's number, name, country name, country ISO code and an ops-centre flag as plain
 * mutable properties. Each property reads and writes its own backing field directly. Nothing
 * checks or defaults the values, so whatever a caller assigns, null strings included, is kept as
 * given.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Documents
{
    public sealed class DocumentCentreFilter
    {
        #region Fields
        /// <summary>
        /// The attribute on each backing field hides it from the debugger's variable view, so an
        /// instance shows each value once, under its property, rather than twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _centreNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _centreName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isOpsCentre;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets / sets the CentreNumber
        /// </summary>
        public int CentreNumber 
        {
            get => _centreNumber;
            // CentreNumber is a non-nullable int, so an instance that never had it set reads 0,
            // the same as centre number 0.
            set => _centreNumber = value;
        }

        /// <summary>
        ///     Gets / sets the CentreName
        /// </summary>
        public string CentreName
        {
            get => _centreName;
            set => _centreName = value;
        }

        /// <summary>
        ///     Gets / sets the CountryName
        /// </summary>
        public string CountryName
        {
            get => _countryName;
            set => _countryName = value;
        }

        /// <summary>
        ///     Gets / sets the CountryIsoCode
        /// </summary>
        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        /// <summary>
        ///     Gets / sets IsOpsCentre
        /// </summary>
        public bool IsOpsCentre
        {
            get => _isOpsCentre;
            set => _isOpsCentre = value;
        }

        #endregion

    }
}
