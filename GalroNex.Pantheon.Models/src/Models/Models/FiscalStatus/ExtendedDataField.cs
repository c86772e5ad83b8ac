/*
 * Describes one extended-data input field: its id, key, name and description, a pattern string,
 * option and mandatory flags, VAT-related optionality, a control type and a list of
 * ExtendedDataFieldOption choices. FiscalStatus holds a list of these. Every property stores and
 * returns its value with no checks. The rules these values express are therefore applied only by
 * the code that reads them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public sealed class ExtendedDataField
    {

        #region Fields
        /// <summary>
        /// The nullable bool and int fields keep three states: null means the value was not
        /// supplied, which is distinct from an explicit false or 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _key;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fieldName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _regExp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _useOption;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _maximumItems;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _isMandatory;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _extendedDataIsOptionalWithVAT;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ExtendedDataControlType _extendedDataControlType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ExtendedDataFieldOption> _fieldOptions;

        #endregion

        #region Properties
        /// <summary>
        ///     The Id
        /// </summary>
        public int? Id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        ///     Gets / sets the Key
        /// </summary>
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        /// <summary>
        ///     Gets / sets the FieldName
        /// </summary>
        public string FieldName
        {
            get => _fieldName;
            set => _fieldName = value;
        }

        /// <summary>
        ///     Gets / sets the Description
        /// </summary>
        public string Description
        {
            get => _description;
            set => _description = value;
        }

        /// <summary>
        ///     Gets / sets the RegExp
        /// </summary>
        public string RegExp
        {
            get => _regExp;
            // RegExp is kept as a raw string. Nothing here compiles or tests it, so a malformed
            // pattern is accepted and stored unchanged.
            set => _regExp = value;
        }

        /// <summary>
        ///     Gets / sets UseOption
        /// </summary>
        public bool? UseOption
        {
            get => _useOption;
            set => _useOption = value;
        }

        /// <summary>
        ///     Gets / sets the MaximumItems
        /// </summary>
        public int? MaximumItems
        {
            get => _maximumItems;
            // MaximumItems has no range check, so null, zero and negative values are all kept
            // exactly as assigned.
            set => _maximumItems = value;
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
        ///     Gets / sets ExtendedDataIsOptionalWithVAT
        /// </summary>
        public bool? ExtendedDataIsOptionalWithVAT
        {
            // ExtendedDataIsOptionalWithVAT is stored independently of IsMandatory, and nothing
            // reconciles the two when both are set.
            get => _extendedDataIsOptionalWithVAT;
            set => _extendedDataIsOptionalWithVAT = value;
        }

        /// <summary>
        ///     Gets / sets ExtendedDataControlType
        /// </summary>
        public ExtendedDataControlType ExtendedDataControlType
        {
            get => _extendedDataControlType;
            set => _extendedDataControlType = value;
        }

        /// <summary>
        ///     Gets / sets FieldOptions
        /// </summary>
        public List<ExtendedDataFieldOption> FieldOptions
        {
            get => _fieldOptions;
            // FieldOptions stays null until assigned and holds the caller's list by reference.
            // Adding to or removing from that list therefore changes what this property returns.
            // Nothing here makes MaximumItems or UseOption agree with the list's contents.
            set => _fieldOptions = value;
        }

        #endregion

    }
}
