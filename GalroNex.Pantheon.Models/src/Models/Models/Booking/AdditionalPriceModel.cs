#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Provides a model to handle the key and value of an additional price
    /// </summary>
    public sealed class AdditionalPriceModel
    {
        /// <summary>
        /// Backing field for <see cref="Key"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? key;

        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? value;

        /// <summary>
        /// Gets or sets the key
        /// </summary>
        public string? Key
        {
            get => key;
            set => key = value;
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        public string? Value
        {
            get => value;
            set => this.value = value;
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="AdditionalPriceModel"/> class.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public AdditionalPriceModel(string? key, string? value)
        {
            // Null is accepted for both key and value.
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Determines whether this instance is equal to another given <see cref="AdditionalPriceModel" />
        ///</summary>
        ///<param name="obj">The other price model</param>
        ///<returns>
        /// <value>true</value> if the object is an <see cref="AdditionalPriceModel" /> and has the same values as this instance; otherwise, <value>false</value>.
        ///</returns>
        public override bool Equals(object? obj)
        {
            // Any object that is not an AdditionalPriceModel, including null, compares unequal.
            if (!(obj is AdditionalPriceModel assertion))
                return false;

            // String == compares ordinally and case-sensitively, and two null keys count as equal.
            return Key == assertion.Key
                && Value == assertion.Value;
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="AdditionalPriceModel" /> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        /// <seealso cref="M:System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            // Only Key feeds the hash. This stays consistent with Equals, because models that are
            // equal always share a key.
            var hash = 13;
            hash = (hash * 7) + (Key?.GetHashCode() ?? 0);
            hash = (hash * 7) + (Key?.GetHashCode() ?? 0);
            return hash;
        }
    }

    /// <summary>
    /// Provides a list of additional prices
    /// </summary>
    public sealed class AdditionalPriceModelList : List<AdditionalPriceModel>
    {
        /// <summary>
        /// Gets and sets an element
        /// </summary>
        /// <value>The <see cref="System.String" />.</value>
        public string? this[string name]
        {
            // Matches the first line with this key. Null means either that no such key exists or
            // that the matching line's Value is null.
            get => Find(assertion => assertion.Key == name)?.Value;

            set
            {
                // Only the first match is updated. Add never checks for an existing key, so the
                // list can hold duplicate keys, and later lines with the same key are left
                // untouched.
                var existingPrice = Find(assertion => assertion.Key == name);
                if (existingPrice != null)
                {
                    existingPrice.Value = value;
                }
                else
                {
                    Add(name, value);
                }
            }
        }

        /// <summary>
        /// Shortcut method to add a price line
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Amount</param>
        public void Add(string? key, string? value)
        {
            var model = new AdditionalPriceModel(key, value);
            Add(model);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Each line starts with a newline and lines are joined by commas. For example, keys A
            // and B with values 1 and 2 give "\nA 1,\nB 2". An empty list gives an empty string.
            var strings = this.Select(assertion => "\n" + assertion.Key + " " + assertion.Value);
            return string.Join(",", strings);
        }
    }
}
