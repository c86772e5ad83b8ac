/*
 * Holds a country's fiscal-status setup: an ISO code, a name, a nullable mandatory flag, an
 * extended-data key, lists of status types and ExtendedDataField definitions, a tax-number setting
 * and a VAT-recovery flag. The properties are plain field pass-throughs. ToString is the only
 * logic. It builds a two-line summary from localized resource strings and reads just the country
 * code and the mandatory flag.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Resources;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public sealed class FiscalStatus
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCode;

        /// <summary>
        /// Nullable, so an unsupplied value differs from false; ToString prints null as an empty
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _isMandatory;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _extendedDataKey;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<FiscalStatusType> _types;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ExtendedDataField> _extendedDataFields;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TaxNumberSetting _taxNumberSetting;

        /// <summary>
        /// RecoverVat is a plain bool, so unlike IsMandatory it reads false when never set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _recoverVat;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets / sets the CountryIsoCode
        /// </summary>
        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        /// <summary>
        ///     Gets / sets IsMandatory
        /// </summary>
        public bool? IsMandatory
        {
            get => _isMandatory;
            set => _isMandatory = value;
        }

        /// <summary>
        ///     Gets / sets the Name
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        ///     Gets / sets the ExtendedDataKey
        /// </summary>
        public string ExtendedDataKey
        {
            get => _extendedDataKey;
            set => _extendedDataKey = value;
        }

        /// <summary>
        ///     Gets / sets Types
        /// </summary>
        public List<FiscalStatusType> Types
        {
            get => _types;
            set => _types = value;
        }

        /// <summary>
        ///     Gets / sets ExtendedDataFields
        /// </summary>
        public List<ExtendedDataField> ExtendedDataFields
        {
            get => _extendedDataFields;
            set => _extendedDataFields = value;
        }

        /// <summary>
        ///     Gets / sets TaxNumberSetting
        /// </summary>
        public TaxNumberSetting TaxNumberSetting
        {
            get => _taxNumberSetting;
            set => _taxNumberSetting = value;
        }

        /// <summary>
        ///     Gets / sets RecoverVat
        /// </summary>
        public bool RecoverVat
        {
            get => _recoverVat;
            set => _recoverVat = value;
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Returns a localized summary of the country and whether the status is mandatory.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The Country resource and the code are joined with no separator, so any spacing must
            // sit inside the resource text. A null CountryIsoCode concatenates as empty and leaves
            // just the label. AppendLine adds Environment.NewLine after the line.
            sb.AppendLine(AppResources.Country + CountryIsoCode);
            // LabelValueFormat receives the IsMandatory label as argument 0 and the flag as
            // argument 1. A true flag formats as True and null as an empty string; with a format
            // such as "{0}: {1}", an unset flag ends right after the colon. A format item above
            // {1} would throw FormatException.
            sb.AppendLine(string.Format(AppResources.LabelValueFormat, AppResources.IsMandatory, IsMandatory));

            // The result ends with a trailing newline left by the second AppendLine.
            return sb.ToString();
        }

        #endregion
    }
}
