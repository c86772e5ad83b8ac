/*
 * Represents one selectable option of an extended-data field: an id, key, field name, and a value
 * and code. Each property stores and returns its value unchanged, with no validation.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public sealed class ExtendedDataFieldOption
    {

        #region Fields
        /// <summary>
        /// Id is nullable, so an option built without an id reads null rather than 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _key;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fieldName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _optionValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _optionCode;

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
            // The option carries its own Key and FieldName, and nothing here requires them to
            // match the ExtendedDataField whose list holds it.
            set => _fieldName = value;
        }

        /// <summary>
        ///     Gets / sets the OptionValue
        /// </summary>
        public string OptionValue
        {
            get => _optionValue;
            set => _optionValue = value;
        }

        /// <summary>
        ///     Gets / sets the OptionCode
        /// </summary>
        public string OptionCode
        {
            // OptionValue and OptionCode are separate strings. Nothing here keeps them paired or
            // unique across a field's options.
            get => _optionCode;
            set => _optionCode = value;
        }

        #endregion

    }
}
