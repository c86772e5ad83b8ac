using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts
{
    /// <summary>
    /// Company account. Not sealed: SwitchableAccountDto extends it.
    /// </summary>
    public class AccountDto
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public AddressDto BillingAddress { get; set; }

        public PhoneNumberDto PrimaryPhoneNumber { get; set; }

        public PhoneNumberDto SecondaryPhoneNumber { get; set; }

        public List<ExtendedDataDto> ExtendedData { get; set; }

        public TaxVatDto TaxVat { get; set; }

        public string TimeStamp { get; set; }

        public bool IsBlocked { get; set; }

        public bool IsSuspended { get; set; }

        public FiscalStatusInfoDto FiscalStatus { get; set; }

        public DateTime? CreateDate { get; set; }
    }
}
