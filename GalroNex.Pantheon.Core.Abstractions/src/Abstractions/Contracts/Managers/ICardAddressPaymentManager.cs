using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
	public interface ICardAddressPaymentManager : IBaseCardPaymentManager
	{
		/// <summary>
		/// Displayed only when ShouldShowAuthorizationDescription is true.
		/// </summary>
		string AuthorizationDescription { get; }
		bool ShouldShowAuthorizationDescription { get; }

		#region - Methods -

		/// <summary>
		/// Gets the country ISO code from contact.
		/// </summary>
		/// <returns>The country ISO code.</returns>
		Task<string> GetCountryIsoCodeFromContact(CancellationToken cancellationToken);

		/// <summary>
		/// Gets the country ISO code from profile.
		/// </summary>
		/// <returns>The country ISO code.</returns>
		Task<string> GetCountryIsoCodeFromProfile(CancellationToken cancellationToken);

		/// <summary>
		/// Gets the company address.
		/// </summary>
		/// <param name="isRegistration">The value indicating whether the request is for registration.</param>
		/// <param name="account">The account to use.</param>
		/// <param name="accountId">Account id.</param>
		/// <param name="countries">The countries.</param>
		/// <returns>The company address.</returns>
		Task<Address> GetCompanyAddress(bool isRegistration, Account account, string accountId, System.Collections.Generic.IEnumerable<Country> countries, CancellationToken cancellationToken = default);

		#endregion
	}
}
