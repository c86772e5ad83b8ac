/*
 * Turns virtual office entitlement records from the API into model entitlements and translates
 * their end-of-sale type into the membership SaleType. The list mapper sends each record through
 * the single-record mapper, which calls ToSaleType when an end sale id is present. A sale type
 * that is absent or not recognised becomes the SaleType default value and raises no error.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.VirtualOffices;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.VirtualOffices;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class VirtualOfficesMapper
    {
        public static VirtualOfficeEntitlement ToVirtualOfficeEntitlement(this VirtualOfficeEntitlementDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // When EndSaleTypeId has no value, the entitlement gets default(SaleType), the enum's
            // zero value. ToSaleType returns the same value for an unmatched input, so the two
            // cases look the same afterwards.
            return new VirtualOfficeEntitlement
            {
                CentreName = dto.CentreName,
                FreeVisitsPerMonth = dto.FreeVisitsPerMonth,
                BrandName = dto.BrandName,
                BrandLogoUrl = dto.BrandLogoUrl,
                ValidFrom = dto.ValidFrom,
                ValidTo = dto.ValidTo,
                EndSaleTypeId = dto.EndSaleTypeId.HasValue ? dto.EndSaleTypeId.Value.ToSaleType() : default
            };
        }

        public static IEnumerable<VirtualOfficeEntitlement> ToVirtualOfficeEntitlements(this IEnumerable<VirtualOfficeEntitlementDto> dtos)
        {
            // A null sequence becomes an empty one, so callers can enumerate the result without a
            // null check.
            if (dtos == null)
            {
                return Enumerable.Empty<VirtualOfficeEntitlement>();
            }

            // Select is deferred, so the entitlements are built again each time the result is
            // enumerated. A null element in the input gives a null entry.
            return dtos.Select(v => v.ToVirtualOfficeEntitlement());
        }

        public static SaleType ToSaleType(this EndSaleType endSale)
        {
            // Each listed EndSaleType maps to the SaleType member of the same name. Any other
            // value, such as an undefined number cast to the enum, reaches the discard arm and
            // returns default.
            return endSale switch
            {
                EndSaleType.DalvivanMasterBradBrokerSale => SaleType.DalvivanMasterBradBrokerSale,
                EndSaleType.DalvivanMasterBrad2GoSale => SaleType.DalvivanMasterBrad2GoSale,
                EndSaleType.DalvivanMasterBrand2GoWebSale => SaleType.DalvivanMasterBrand2GoWebSale,
                EndSaleType.DalvivanMasterBradRenewalSale => SaleType.DalvivanMasterBradRenewalSale,
                EndSaleType.DalvivanMasterBradUpgradeSale => SaleType.DalvivanMasterBradUpgradeSale,
                EndSaleType.DalvivanMasterBradRenewal3PMSale => SaleType.DalvivanMasterBradRenewal3PMSale,
                EndSaleType.DalvivanMasterBradRenewalOutOfBox => SaleType.DalvivanMasterBradRenewalOutOfBox,
                EndSaleType.DalvivanWebsiteBrad2GoSale => SaleType.DalvivanWebsiteBrad2GoSale,
                EndSaleType.NewSale => SaleType.NewSale,
                EndSaleType.Renewal => SaleType.Renewal,
                EndSaleType.Move => SaleType.Move,
                EndSaleType.Extension => SaleType.Extension,
                EndSaleType.Expansion => SaleType.Expansion,
                EndSaleType.Termination => SaleType.Termination,
                EndSaleType.Merge => SaleType.Merge,
                EndSaleType.AwaitingTermination => SaleType.AwaitingTermination,
                _ => default
            };
        }
    }
}
