/*
 * Models one extra data field: its key, tooltip key, field name, entered text, a validatable
 * wrapper, optional picker choices, and flags for tooltip, mandatory and VAT-optional state. It
 * derives from ObservableObject, but only Key and TooltipKey raise PropertyChanged through
 * SetProperty. Every other setter just assigns, so a UI bound to those properties does not refresh
 * when they change after binding.
 */
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class ExtendedData : ObservableObject
    {
        /// <summary>
        /// These two fields lack the debugger attribute, so the debugger shows both the fields and
        /// their properties.
        /// </summary>
        private string key;
        private string tooltipKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fieldName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isOptionalWithVat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string value;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Validatable<string> validatableValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ExtendedDataFieldOption> fieldOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPicker;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isTooltipVisible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isMandatory;

        public string Key
        {
            get => this.key;
            // SetProperty skips both the assignment and the event when the new value equals the
            // current one.
            set => this.SetProperty(ref this.key, value);
        }
        public string TooltipKey
        {
            get => this.tooltipKey;
            set => this.SetProperty(ref this.tooltipKey, value);
        }

        public string FieldName
        {
            get => this.fieldName;
            set => this.fieldName = value;
        }

        public bool IsOptionalWithVat
        {
            get => this.isOptionalWithVat;
            set => this.isOptionalWithVat = value;
        }

        /// <summary>
        /// Value and ValidatableValue are separate stores. Setting one leaves the other unchanged,
        /// so callers must keep them in step.
        /// </summary>
        public string Value
        {
            get => this.value;
            set => this.value = value;
        }

		public Validatable<string> ValidatableValue
        {
            get => this.validatableValue;
            set => this.validatableValue = value; 
        }

        /// <summary>
        /// Null until assigned, even when IsPicker is true. Nothing here ties the two together.
        /// </summary>
        public List<ExtendedDataFieldOption> FieldOptions
        {
            get => this.fieldOptions;
            set => this.fieldOptions = value;
        }

        public bool IsPicker
        {
            get => this.isPicker;
            set => this.isPicker = value;
        }

        public bool IsTooltipVisible
        {
            get => this.isTooltipVisible;
            set => this.isTooltipVisible = value;
        }

        public bool IsMandatory
        {
            get => this.isMandatory;
            set => this.isMandatory = value;
        }
    }
}
