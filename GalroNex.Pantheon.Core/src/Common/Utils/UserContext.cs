using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Permissions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Utils;

/// <summary>
/// Contains the application specific user context.
/// </summary>
public sealed class UserContext : ObservableObject, IUserContext, INotifyPropertyChanged
{
    /// <summary>
    /// Backing field for <see cref="P:GalroNex.Pantheon.Core.Common.Utils.UserContext.CompanyName" />.
    /// </summary>
    private string _companyName;

    /// <summary>
    /// Backing field for <see cref="P:GalroNex.Pantheon.Core.Common.Utils.UserContext.PersonalName" />.
    /// </summary>
    private PersonalName _personalName = new PersonalName();

    /// <summary>
    /// Backing field for <see cref="P:GalroNex.Pantheon.Core.Common.Utils.UserContext.Permissions" />.
    /// </summary>
    private IEnumerable<Permission> _permissions;

    /// <summary>
    /// Backing field for <see cref="P:GalroNex.Pantheon.Core.Common.Utils.UserContext.PrimaryFinancialAccountNumber" />.
    /// </summary>
    private string _primaryFinancialAccountNumber;

    /// <summary>
    /// The unique identifier of the linked contact.
    /// </summary>
    public string ContactId { get; set; }

    /// <summary>
    /// The unique identifier of the logged-in users account.
    /// </summary>
    public string AccountId { get; set; }

    /// <summary>
    /// Gets or sets the personal name of the user mapped from
    /// a Salesforce contact.
    /// </summary>
    public PersonalName PersonalName
    {
        get
        {
            // Starts as an empty PersonalName rather than null, so readers can use it before a
            // profile is loaded unless null is assigned later.
            return _personalName;
        }
        set
        {
            // SetProperty only raises PropertyChanged when the new value differs from the stored
            // one.
            SetProperty(ref _personalName, value, "PersonalName");
        }
    }

    /// <summary>
    /// The email address of the logged-in user.
    /// </summary>
    public string EmailAddress { get; set; }

    /// <summary>
    /// The users home location which indicates which
    /// resources and thus location permissions the user
    /// has.
    /// </summary>
    public int HomeLocation { get; set; }

    /// <summary>
    /// Whether the current user is an admin user.
    /// </summary>
    public bool IsAdmin { get; set; }

    /// <summary>
    /// The current user permissions.
    /// </summary>
    public IEnumerable<Permission> Permissions
    {
        get
        {
            return _permissions;
        }
        set
        {
            // The second notification is raised only when the permission list actually changed, so
            // dependent properties update together with it.
            if (SetProperty(ref _permissions, value, "Permissions"))
            {
                OnPropertyChanged(aba.cpo.M());
                OnPropertyChanged(nameof(HasBookingsAccess));
            }
        }
    }

    /// <summary>
    /// Gets a value indicating whether the user may see the bookings.
    /// </summary>
    public bool HasBookingsAccess => this.HasPermission(GalroNex.Pantheon.Core.ViewModels.Permissions.Bookings);

    /// <summary>
    /// Gets a value indicating whether the users company
    /// setup has been completed.
    /// </summary>
    public bool IsCompanySetupCompleted
    {
        get
        {
            // A null or empty permission list counts as setup not completed, even though no
            // permission blocks it.
            if (!Permissions.IsNullOrEmpty())
            {
                // Setup is complete only when the user lacks this permission, so holding it marks
                // setup as still pending.
                return !this.HasPermission(aba.cpo.Kk());
            }
            return false;
        }
    }

    /// <summary>
    /// Gets or sets the company name of the user mapped from
    /// a Salesforce account.
    /// </summary>
    public string CompanyName
    {
        get
        {
            return _companyName;
        }
        set
        {
            // Raises PropertyChanged only on a real change, so rebinding the same name does not
            // refresh views.
            SetProperty(ref _companyName, value, "CompanyName");
        }
    }

    /// <summary>
    /// The primary financial account number associated to
    /// this user.
    /// </summary>
    public string PrimaryFinancialAccountNumber
    {
        get
        {
            return _primaryFinancialAccountNumber;
        }
        set
        {
            // Same change check as the other observable properties; the plain auto-properties here
            // raise no change notifications at all.
            SetProperty(ref _primaryFinancialAccountNumber, value, "PrimaryFinancialAccountNumber");
        }
    }

    /// <summary>
    /// The type of customer for the current user.
    /// </summary>
    public int? CustomerTypeId { get; set; }

    /// <summary>
    /// The profile identication.
    /// This is not used a user role ID !
    /// </summary>
    public string ProfileId { get; set; }

    /// <summary>
    /// The date that this user account was created.
    /// </summary>
    public DateTime? AccountCreateDate { get; set; }

    /// <summary>
    /// Additional context options.
    /// </summary>
    public Dictionary<string, bool> ContextOptions { get; set; }

    /// <summary>
    /// The country ISO for the logged-in user.
    /// </summary>
    public string CountryIsoCode { get; set; }
}
