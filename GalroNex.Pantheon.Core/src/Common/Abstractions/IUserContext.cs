using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Permissions;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The signed-in user's account context, shared app-wide; its name, company and permissions
    /// raise PropertyChanged.
    /// </summary>
    public interface IUserContext : INotifyPropertyChanged
    {
        string ContactId { get; set; }

        string AccountId { get; set; }

        PersonalName PersonalName { get; set; }

        string EmailAddress { get; set; }

        int HomeLocation { get; set; }

        bool IsAdmin { get; set; }

        IEnumerable<Permission> Permissions { get; set; }

        bool IsCompanySetupCompleted { get; }

        bool HasBookingsAccess { get; }

        string CompanyName { get; set; }

        string PrimaryFinancialAccountNumber { get; set; }

        int? CustomerTypeId { get; set; }

        string ProfileId { get; set; }

        DateTime? AccountCreateDate { get; set; }

        Dictionary<string, bool> ContextOptions { get; set; }

        string CountryIsoCode { get; set; }
    }
}
