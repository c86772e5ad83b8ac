/*
 * Carries a centre number, country ISO code, VAT number, state id and fiscal-status type id. Each
 * is stored unchanged, and every one can be null, including both numeric ids.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public sealed class TaxNumberValidationRequest
    {
        #region Fields
        /// <summary>
        /// CentreNumber is int? here but int in DocumentCentreFilter. Copying from a filter always
        /// gives a value, 0 if it was never set. Copying a null back needs an explicit choice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _centreNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _vatNumber;

        /// <summary>
        /// StateId is a string, unlike the other ids, so leading zeros or letters survive as given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _stateId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _fiscalStatusTypeId;

        #endregion

        #region Properties
        /// <summary>
        ///     The CentreNumber
        /// </summary>
        public int? CentreNumber { 
            get => _centreNumber;
            set => _centreNumber = value;
        }

        /// <summary>
        ///     The CountryIsoCode
        /// </summary>
        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        /// <summary>
        ///     The VatNumber
        /// </summary>
        public string VatNumber
        {
            get => _vatNumber;
            // VatNumber is stored exactly as passed, with no trimming, formatting or pattern
            // check.
            set => _vatNumber = value;
        }

        /// <summary>
        ///     The StateId
        /// </summary>
        public string StateId
        {
            get => _stateId;
            set => _stateId = value;
        }

        /// <summary>
        ///     The FiscalStatusTypeId
        /// </summary>
        public int? FiscalStatusTypeId
        {
            get => _fiscalStatusTypeId;
            set => _fiscalStatusTypeId = value;
        }
        #endregion

    }
}
