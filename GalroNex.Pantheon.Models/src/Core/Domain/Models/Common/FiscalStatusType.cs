/*
 * Describes a fiscal status option: numeric id, code, description, extended data key, default
 * flags for home and foreign countries, a list of extended data fields, and tax-number settings.
 * All properties store values directly, with no checks or notification. ToString is overridden to
 * give a short summary of only Id and Code, leaving every other property out.
 */
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class FiscalStatusType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string description;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string extendedDataKey;
        /// <summary>
        /// The two default flags are independent bools, and nothing here stops both being true or
        /// both false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isDefaultForCountry;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isDefaultForForeignCountry;
        /// <summary>
        /// Null until assigned, because the class creates no list of its own.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private List<ExtendedDataField> extendedDataFields;
        /// <summary>
        /// Holds a TaxNumberSetting value despite the Id in its name. SkipTaxNumberValidation below
        /// is a separate bool and is not derived from it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private TaxNumberSetting taxNumberSettingOverrideId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool skipTaxNumberValidation;

        public int Id
        {
            get => this.id;
            set => this.id = value;
        }

        public string Code
        {
            get => this.code;
            set => this.code = value;
        }

        public string Description
        {
            get => this.description;
            set => this.description = value;
        }

        public string ExtendedDataKey
        {
            get => this.extendedDataKey;
            set => this.extendedDataKey = value;
        }

        public bool IsDefaultForCountry
        {
            get => this.isDefaultForCountry;
            set => this.isDefaultForCountry = value;
        }

        public bool IsDefaultForForeignCountry
        {
            get => this.isDefaultForForeignCountry;
            set => this.isDefaultForForeignCountry = value;
        }

        public List<ExtendedDataField> ExtendedDataFields
        {
            get => this.extendedDataFields;
            set => this.extendedDataFields = value;
        }

        public TaxNumberSetting TaxNumberSettingOverrideId
        {
            get => this.taxNumberSettingOverrideId;
            set => this.taxNumberSettingOverrideId = value;
        }
        public bool SkipTaxNumberValidation
        {
            get => this.skipTaxNumberValidation;
            set => this.skipTaxNumberValidation = value;
        }

        /// <summary>
        /// Each AppendLine adds Environment.NewLine. For Id 7 and Code "AB", the result is "Id =
        /// 7", newline, "Code = AB", newline, so it ends with a trailing newline. A null Code gives
        /// "Code = " with nothing after it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder fieldValuesAsString = new StringBuilder();
            fieldValuesAsString.AppendLine($"{nameof(this.Id)} = {this.Id}");
            fieldValuesAsString.AppendLine($"{nameof(this.Code)} = {this.Code}");
            return fieldValuesAsString.ToString();
        }
    }
}
