/*
 * Loads an account's key contacts and shows them grouped first by country and then by centre. When
 * the page is navigated to, it uses the AccountKeyContacts passed in, if any.
 * ManageAccountKeyContactAsync then fetches centre roles, and the account key contacts when none
 * were passed, in parallel. GetNestedList builds the country sections from per-contact details
 * fetched by GetNestedKeyContacts and from country names. The finished collection replaces
 * CentreSpecificKeyContactGroups, and leaving the page writes AccountKeyContacts back into the
 * navigation parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
	/// <summary>
	/// Page model for the company key contacts screen; its two commands open either one centre's
	/// contacts or the admin permissions page.
	/// </summary>
	public sealed class TeamKeyContactsPageViewModel : BaseViewModel
	{
		private readonly IContactRemoteService                contactsRemoteService;
		private readonly IAccountKeyContactsRemoteService     accountKeyContactsRemoteService;
		private readonly ICountriesRemoteService              countriesRemoteService;

		/// <summary>
		/// Filled by ManageAccountKeyContactAsync and read by SetCentreRoleAdmin to mark each
		/// centre as one the user administers or not.
		/// </summary>
		private List<CentreRole>                                   contactCentreRoles;
		private AccountKeyContacts                                 accountKeyContacts;
		private ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>> centreSpecificKeyContactGroups;
		private string                                             currentCompanyTitle;

		public TeamKeyContactsPageViewModel( IBaseService             baseService,
                                             IAccountKeyContactsRemoteService accountKeyContactsRemoteService,
                                             IContactRemoteService contactsRemoteService,
                                             ICountriesRemoteService countriesRemoteService ) : base( baseService )
		{
			this.contactsRemoteService            = contactsRemoteService;
			this.accountKeyContactsRemoteService  = accountKeyContactsRemoteService;
			this.countriesRemoteService           = countriesRemoteService;

			HasBottomNavigationBar                = true;

			// The command receives the centre group the user selected, which carries the centre as
			// GroupItem and its contact models as items.
			ManageCentreSpecificKeyContactCommand = new CustomAsyncCommand<GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>>( ManageCentreSpecificKeysAsync );
			ViewAllAdminsCommand                  = new CustomAsyncCommand( ViewAllAdminsAsync );

			// Starts empty so AreSpecificKeysVisible is false until loading finishes.
			CentreSpecificKeyContactGroups        = new ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>>();
		}

		public IAsyncCommand                                                                            ManageCompanyKeyContactCommand     { get; }
		public IAsyncCommand<GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>>    ManageCentreSpecificKeyContactCommand { get; }
		public IAsyncCommand                                                                            ViewAllAdminsCommand               { get; }

		public string                                                                                   CurrentCompanyTitle
		{
			get => currentCompanyTitle;
			set => SetProperty( ref currentCompanyTitle, value );
		}

		public AccountKeyContacts                                                                       AccountKeyContacts
		{
			get => accountKeyContacts;
			set => SetProperty( ref accountKeyContacts, value );
		}

		public List<CentreRole>                                                                         ContactCentreRoles
		{
			get => contactCentreRoles;
			set => SetProperty( ref contactCentreRoles, value );
		}

		public ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>> CentreSpecificKeyContactGroups
		{
			get => centreSpecificKeyContactGroups;
			// AreSpecificKeysVisible is derived from this collection, so the setter raises it too;
			// it is refreshed only when the whole collection is replaced, which is how
			// ManageAccountKeyContactAsync updates it.
			set
			{
				SetProperty( ref centreSpecificKeyContactGroups, value );
				OnPropertyChanged( nameof( AreSpecificKeysVisible ) );
			}
		}

		public bool AreSpecificKeysVisible
			=> CentreSpecificKeyContactGroups?.Count > 0;

		public override Task OnNavigatingToAsync( INavigationParameters navigationParameters )
		{
			// The loader shown here is hidden in OnNavigatedToAsync once loading ends.
			ShowLoader( );

			return base.OnNavigatingToAsync( navigationParameters );
		}

		public override async Task OnNavigatedToAsync( INavigationParameters navigationParameters, CancellationToken cancellationToken )
		{
			await base.OnNavigatedToAsync( navigationParameters, cancellationToken );

			// A value passed in replaces the current one; without it the property keeps whatever
			// it already held, which decides whether ManageAccountKeyContactAsync must fetch it.
			if ( navigationParameters.TryGetValue( NavigationParameter.AccountKeyContacts, out AccountKeyContacts accKeyContacts ) )
				AccountKeyContacts = accKeyContacts;

			// The finally hides the loader even when a request or the grouping throws.
			try
			{
				await ManageAccountKeyContactAsync( cancellationToken );
			}
			finally
			{
				HideLoader( false );
			}
		}

		public override async Task OnNavigatedFromAsync( INavigationParameters navigationParameters )
		{
			await base.OnNavigatedFromAsync( navigationParameters );

			// Nothing is written when no account data was ever loaded; otherwise ContainsKey picks
			// Update or Add so the key ends up holding the current value either way.
			if ( AccountKeyContacts != null )
			{
				if ( navigationParameters.ContainsKey( NavigationParameter.AccountKeyContacts ) )
					navigationParameters.Update( NavigationParameter.AccountKeyContacts, AccountKeyContacts );
				else
					navigationParameters.Add( NavigationParameter.AccountKeyContacts, AccountKeyContacts );
			}
		}

		/// <summary>
		/// Builds one model per displayed key contact of every centre, starts one contact request
		/// per key contact, and fills in FullName once all requests finish.
		/// </summary>
		private async Task<List<CompanyKeyContactModel>> GetNestedKeyContacts( AccountKeyContacts accountKeyContacts, CancellationToken cancellationToken = default )

		{
			List<Task<ResponseData<Contact>>> contactTaskList = new List<Task<ResponseData<Contact>>>();

			IEnumerable<CentreKeyContacts>    list             = accountKeyContacts.CentresKeyContacts;

			List<CompanyKeyContactModel>      result           = new List<CompanyKeyContactModel>();
			
			// Display order of roles within a centre; OrderBy keeps equal roles in their original
			// order, and a role missing from this list gets IndexOf -1 and sorts first. Example:
			// Finance (index 4) and Master (index 0) come out Master, then Finance.
			List<ContactRoleType> orderedList                  = new List<ContactRoleType>
			                                                     {
				                                                     ContactRoleType.MasterKeyContact,
				                                                     ContactRoleType.CeoKeyContact,
				                                                     ContactRoleType.CsrrSalesKeyContact,
				                                                     ContactRoleType.CsrrAdminKeyContact,
				                                                     ContactRoleType.FinanceKeyContact,
				                                                     ContactRoleType.CentreSalesKeyContact,
			                                                     };

			// let's grab all of the centre key contacts so we can distinct grab all of the contact Ids so then we can grab the data...  
			foreach ( CentreKeyContacts centreKeyContact in list )
			{
				List<KeyContact> keyContacts = centreKeyContact.KeyContacts.OrderBy( u => orderedList.IndexOf( u.ContactRoleId ) ).ToList();

				foreach ( KeyContact keycontact in keyContacts )
				{
					// Requests start here without being awaited, so they run together; a contact
					// that appears under several roles or centres is requested once per
					// appearance.
					Task<ResponseData<Contact>> contactTask = ProcessRequest( () => contactsRemoteService.GetContact( keycontact.ContactId, cancellationToken ) );
					contactTaskList.Add( contactTask );

					// The role's enum name in lower case becomes ContactRoleName, while the
					// translation is looked up by the role's description.
					string keycontactRoleIdAsLowerCase = keycontact.ContactRoleId.ToString().ToLowerInvariant();
					string translation                 = Translator[ keycontact.ContactRoleId.GetDescription() ];

					// Finance and centre sales contacts get no model, so they are not shown,
					// although their contact request above is still made.
					if ( keycontact.ContactRoleId != ContactRoleType.FinanceKeyContact && keycontact.ContactRoleId != ContactRoleType.CentreSalesKeyContact )
					{
						result.Add( new CompanyKeyContactModel
						            {
							            KeyContactRoleNameTranslation = translation,
							            CentreNumber                  = centreKeyContact.CentreNumber,
							            UseDefaultKeyContacts         = centreKeyContact.UseDefault,
							            ContactRoleId                 = keycontact.ContactRoleId,
							            ContactRoleName               = keycontactRoleIdAsLowerCase,
							            ContactId                     = keycontact.ContactId,
						            } );
					}
				}


				// Relies on ContactCentreRoles being loaded already; ManageAccountKeyContactAsync
				// awaits the roles before building the list.
				SetCentreRoleAdmin( centreKeyContact, ContactCentreRoles );
			}

			// If any request task faults, this await throws and no models are returned.
			await Task.WhenAll( contactTaskList );

			// This reads Result.Data for every task. A response with null Data is skipped, so the
			// matching models keep no FullName.
			IEnumerable<Contact>    contacts = contactTaskList.Select( task => task.Result?.Data ).Where( contact => contact != null );

			foreach ( Contact contact in contacts )
			{
				// One contact can match several models, for example the same person as master and
				// CEO contact, and each of them gets the name.
				List<CompanyKeyContactModel> modifiedList = result.Where( keyContactModel => keyContactModel.ContactId == contact.ContactId ).ToList();

				foreach ( CompanyKeyContactModel companyKeyContactModel in modifiedList )
					companyKeyContactModel.FullName = contact.PersonalName.ToString( GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.AddressName, Translator.CurrentCultureInfo );
			}

			return result;
		}

		// Ok so this is a bit weird but Once you have gone through the listview item and grab the CentreNumber, then once you have the Centre Number you can use the centre roles to find if the 
		// user is an admin for that centre
		private void SetCentreRoleAdmin( CentreKeyContacts centreKeyContacts, List<CentreRole> centreRoles )
		{
			// Without roles to compare, IsAdmin is left as it was.
			if ( centreKeyContacts == null || centreRoles == null || !centreRoles.Any() )
				return;

			// The first role with the same centre number decides the flag.
			CentreRole item = centreRoles.Find( u => u.CentreNumber == centreKeyContacts.CentreNumber );

			if ( item == null )
				return;

			centreKeyContacts.IsAdmin = item.IsAdmin;
		}

		/// <summary>
		/// Turns the account's centres into country sections, each holding one group per centre;
		/// the contact details are fetched first and the country list only afterwards.
		/// </summary>
		public async Task<ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>>> GetNestedList( AccountKeyContacts accountKeyContacts, CancellationToken cancellationToken = default )
		{
			IEnumerable<CentreKeyContacts>  centreKeyContacts            = accountKeyContacts.CentresKeyContacts;

			List<CompanyKeyContactModel>    keyContactList               = await GetNestedKeyContacts( accountKeyContacts, cancellationToken );

			ResponseData<IEnumerable<Country>> countryRes                = await ProcessRequest( () => countriesRemoteService.GetCountries( cancellationToken ) );

			ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>> companyNestedList            = new ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>>();

			// GroupBy keeps the order in which each country code first appears, and keeps the
			// centres' original order inside each country.
			IEnumerable<IGrouping<string, CentreKeyContacts>>                                        list                         = centreKeyContacts.GroupBy( keyContact => keyContact.CountryIsoCode );

			foreach ( IGrouping<string, CentreKeyContacts> keyContacts in list )
			{
				// If no country matches the code, the section title is null rather than the code.
				// The same happens if the countries request returned null Data.
				Country matchedCountry = countryRes?.Data?.FirstOrDefault( u => u.IsoCodeThreeLetter == keyContacts.Key );

				List<GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>>
					keyContactGroupList = new List<GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>>();

				foreach ( CentreKeyContacts keyContact in keyContacts )
				{
					// Each centre is the header of its own group, holding the models with its
					// CentreNumber; a centre whose key contacts are all finance or centre sales
					// roles ends up with an empty group.
					GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>
						keyContactGroup = new GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel>( keyContact,
						                                                                                keyContactList.Where( keyContactResult =>
							                                                                                                      keyContactResult.CentreNumber == keyContact.CentreNumber ) );

					keyContactGroupList.Add( keyContactGroup );
				}

				// The section is titled with the country name.
				companyNestedList.Add( new NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>( matchedCountry?.Name, keyContactGroupList ) );
			}

			return companyNestedList;
		}

		private async Task ManageAccountKeyContactAsync( CancellationToken cancellationToken = default )
		{
			// The centre roles are requested on every visit, even when the account data came in
			// through navigation.
			Task<ResponseData<IEnumerable<CentreRole>>>     centreRoleResponseTask = ProcessRequest( () => contactsRemoteService.GetCentreRoles( true, cancellationToken ) );
			Task<ResponseData<AccountKeyContacts>>          accountKeyResponseTask = null;

			List<Task>                                      responses              = new List<Task> { centreRoleResponseTask };

			// we will already have this info..., however, somehow if the connection dropped during navigation we may have to make this network request. 
			if ( AccountKeyContacts == null )
			{
				accountKeyResponseTask = ProcessRequest( () => accountKeyContactsRemoteService.GetMyAccountKeyContacts( cancellationToken ) );

				responses.Add( accountKeyResponseTask );
			}

			await Task.WhenAll( responses );

			// The null-conditional covers the case where no account request was made; a response
			// with null Data leaves the current values in place.
			if ( accountKeyResponseTask?.Result.Data != null )
				AccountKeyContacts = accountKeyResponseTask.Result.Data;

			if ( centreRoleResponseTask?.Result.Data != null )
				ContactCentreRoles = centreRoleResponseTask.Result.Data.ToList();

			// If AccountKeyContacts is still null here, because nothing was passed in and the
			// request failed, there is nothing to show.
			if ( AccountKeyContacts == null )
				return;

			// The title is set before the slower list build so it can show first.
			CurrentCompanyTitle = AccountKeyContacts.AccountName;

			ObservableCollection<NestedGroupedCollection<CentreKeyContacts, CompanyKeyContactModel>> list = await GetNestedList( AccountKeyContacts, cancellationToken );

			// Assigning a new collection raises AreSpecificKeysVisible through the setter.
			CentreSpecificKeyContactGroups = list;
		}

		// once the GroupedObservableContactCollection has been returned ... go to your specific centre details page ie. CentreKeyContactsPageViewModel
		// but we need to transform the GroupedObservableCollection into a list to be sent to the next viewmodel...
		private async Task ManageCentreSpecificKeysAsync( GroupedObservableCollection<CentreKeyContacts, CompanyKeyContactModel> group )
		{
			// Copies the selected group's models into a plain List, which is what the next page
			// receives under CentreKeyContacts.
			List<CompanyKeyContactModel> list = new List<CompanyKeyContactModel>();

			foreach ( CompanyKeyContactModel item in group )
				list.Add( item );

			// The centre's FinancialAccountId is passed under CompanyId alongside the contact
			// list.
			NavigationParameters navigationParameters = new NavigationParameters
			                                            {
				                                            { NavigationParameter.CentreKeyContacts, list }, { NavigationParameter.CompanyId, group.GroupItem.FinancialAccountId },
			                                            };

			await NavigationService.NavigateAsync<CentreKeyContactsPageViewModel>( navigationParameters );
		}

		private async Task ViewAllAdminsAsync()
		{
			// Opens the admin permissions page without any navigation parameters.
			await NavigationService.NavigateAsync<ManageAdminPermissionsPageViewModel>();
		}
	}
}
