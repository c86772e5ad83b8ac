/*
 * Converts between API transfer objects and domain models for switchable accounts: account DTOs
 * and paged DTO lists become domain objects, and a domain filter request becomes a request DTO for
 * the API. Each method returns null when given null, so callers and nested mappings can chain
 * through ?. and a missing sub-object becomes a null property. ToPagedList applies
 * ToSwitchableAccount to each result, and that method in turn calls ToPrimaryFinancialAccount and
 * the address, phone, extended-data, tax and fiscal-status mappers. ToFilterOptions hands centre
 * and product items to CentreMapper and AccountMapper.
 */
namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using System.Linq;

    using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
    using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
    using GalroNex.Pantheon.Models.Models.Accounts;
    using GalroNex.Pantheon.Models.Models.Centres;
    using GalroNex.Pantheon.Models.Models.Common;
    using GalroNex.Pantheon.Models.Models.StaticReferences;

    /// <summary>
    /// Switchable account mapper.
    /// </summary>
    public static class SwitchableAccountMapper
    {
        /// <summary>
        /// To switchable account.
        /// </summary>
        /// <returns>The switchable account.</returns>
        /// <param name="dto">Dto.</param>
        public static SwitchableAccount ToSwitchableAccount(this SwitchableAccountDto dto)
        {
            // A null DTO gives a null model, so the ?. calls in other mappers pass absence
            // through.
            if (dto is null)
            {
                return null;
            }

            // ExtendedData is materialised with ToList, so the model holds its own list. Unlike
            // the other nested objects, TaxVat is mapped without a ?. guard.
            return new SwitchableAccount
                       {
                           BillingAddress = dto.BillingAddress?.ToAddress(),
                           ExtendedData = dto.ExtendedData?.ToExtendedDataList()?.ToList(),
                           Id = dto.Id,
                           ContactId = dto.ContactId,
                           IsBlocked = dto.IsBlocked,
                           IsSuspended = dto.IsSuspended,
                           Name = dto.Name,
                           PrimaryPhoneNumber = dto.PrimaryPhoneNumber?.ToPhoneNumber(),
                           SecondaryPhoneNumber = dto.SecondaryPhoneNumber?.ToPhoneNumber(),
                           TaxVat = dto.TaxVat.ToTaxVat(),
                           TimeStamp = dto.TimeStamp,
                           FiscalStatus = dto.FiscalStatus?.ToFiscalStatus(),
                           PrimaryFinancialAccount = dto.PrimaryFinancialAccount?.ToPrimaryFinancialAccount(),
                           CreateDate = dto.CreateDate
                       };
        }

        /// <summary>
        /// To primary financial account.
        /// </summary>
        /// <returns>The primary financial account.</returns>
        /// <param name="dto">Dto.</param>
        public static PrimaryFinancialAccount ToPrimaryFinancialAccount(this PrimaryFinancialAccountDto dto)
        {
            // Reached from ToSwitchableAccount only when PrimaryFinancialAccount is present.
            if (dto is null)
            {
                return null;
            }

            // Every field is a flat copy with no nested conversion, so the DTO and model share
            // these values one to one.
            return new PrimaryFinancialAccount
                       {
                           Id = dto.Id,
                           CentreName = dto.CentreName,
                           CentreNumber = dto.CentreNumber,
                           ClassificationId = dto.ClassificationId,
                           CountryIsoCode = dto.CountryIsoCode,
                           CustomerType = dto.CustomerType,
                           CustomerTypeId = dto.CustomerTypeId,
                           IsOpsCentre = dto.IsOpsCentre,
                           PrimaryContact = dto.PrimaryContact,
                           AccountOpenedDate = dto.AccountOpenedDate
                       };
        }

        /// <summary>
        /// To account filter request dto.
        /// </summary>
        /// <returns>The account filter request dto.</returns>
        /// <param name="model">Account filter.</param>
        public static AccountFilterRequestDto ToAccountFilterRequestDto(
            this AccountFilterRequest model)
        {
            // A null filter yields a null request DTO.
            if (model is null)
            {
                return null;
            }

            // The model's Locations are sent as the DTO's Centres. Facets is copied into a new
            // array when the request DTO is built, so later changes to the model's collection do
            // not reach it.
            return new AccountFilterRequestDto
                       {
                           IncludePrimaryContactInfo = model.IncludePrimaryContactInfo,
                           Page = model.Page,
                           PageSize = model.PageSize,
                           SearchText = model.SearchText,
                           OrderByLastUsage = model.OrderByLastUsage,
                           Centres = model.Locations,
                           Products = model.Products,
                           Facets = model.Facets?.ToArray()
                       };
        }

        /// <summary>
        /// To paged list.
        /// </summary>
        /// <returns>The paged list.</returns>
        /// <param name="dto">Dto.</param>
        public static PagedList<SwitchableAccount> ToPagedList(this PagedListDto<SwitchableAccountDto> dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Results uses a deferred Select. Each account is converted when the list is
            // enumerated, and again on every enumeration. Null entries stay null, so positions
            // match the source list. Facets takes FacetResults as it is, without conversion.
            return new PagedList<SwitchableAccount>
                       {
                           Page = dto.Page,
                           PageSize = dto.PageSize,
                           Results = dto.Results?.Select(
                               a => a is null ? null : a.ToSwitchableAccount()),
                           TotalCount = dto.TotalCount,
                           TotalPages = dto.TotalPages,
                           Facets = dto.FacetResults
                       };
        }
        
        /// <summary>
        /// To filter options.
        /// </summary>
        /// <returns>The filter options.</returns>
        /// <param name="dto">Dto.</param>
        public static FilterOptions ToFilterOptions(this FilterOptionsDto dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Both projections are deferred, like Results in ToPagedList, so the centre and
            // product mappers run only when the sequences are enumerated. A null source collection
            // leaves that property null.
            return new FilterOptions
                       {
                           Centres = dto.Centres?.Select(CentreMapper.ToCentreBase),
                           Products = dto.Products?.Select(AccountMapper.ToMembershipProgrammeLabel)
                       };
        }
    }
}
