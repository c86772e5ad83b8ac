/*
 * Picker flows for fiscal data, each running against an IFiscalDataManager and reporting back
 * through a callback, a command or an event handler supplied by the caller.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
    using GalroNex.Pantheon.Models.Models.Accounts;
    using GalroNex.Pantheon.Models.Models.Common;
    using GalroNex.Pantheon.Models.Models.FiscalStatus;
    using FiscalStatusType = GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatusType;
    using GalroNex.Pantheon.Models.Validation;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public interface IFiscalDataPickerService
    {
        /// <summary>
        /// The bool passed to onSelectionCompletion is the only result the caller gets from this
        /// flow.
        /// </summary>
        Task ExecuteSelectExtendedDataSuggestOption(IFiscalDataManager fiscalDataManager, IList<ExtendedDataFieldOption> options, Action<bool> onSelectionCompletion);
        /// <summary>
        /// The chosen FiscalStatusType comes back through the Xamarin.Forms Command, not a return
        /// value.
        /// </summary>
        Task ExecuteSelectFiscalStatusType(IFiscalDataManager fiscalDataManager, string fiscalStatusCountryIsoCode, Command<FiscalStatusType> dataSelectionConfirmed);
        /// <summary>
        /// The handler is given for value-change notification; account is optional and defaults to
        /// null.
        /// </summary>
        Task ExecuteSelectInvoicingOperator(IFiscalDataManager fiscalDataManager, EventHandler fiscalStatusDataValueChaged, Validatable<string> taxVatNumber, bool isNotVatRegistered, Account account=null);
    }
}
