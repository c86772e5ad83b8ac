/*
 * Pairs an enum value with a title translated from its description.
 */
using System;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    public class InvoiceOptionType<T> where T:Enum
    {
        public InvoiceOptionType(T option)
        {
            OptionValue = option;
            Title = Translator.Instance[option.GetDescription()];
        }

        /// <summary>
        /// Reassigning this does not refresh Title, which is computed only in the constructor.
        /// </summary>
        public T OptionValue { get; set; }
        public string Title { get; set; }
    }
}
