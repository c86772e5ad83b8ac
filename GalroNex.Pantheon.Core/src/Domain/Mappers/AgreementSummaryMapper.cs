/*
 * Turns country-level agreement summary DTOs into view models, with one entry per country and,
 * under it, a per-centre breakdown of workspace counts and service counts as CategoryItem lists.
 * ToAgreementSummaryListResponse walks each country and maps each centre through ToCentreSummary.
 * It keeps only centres that have at least one service or workspace. ToCentreSummary adds one
 * translated item for each nonzero workspace count through AddWorkspace, maps the services that
 * have positive counts, then sorts the workspaces by their translated names.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class AgreementSummaryMapper
    {
        public static IEnumerable<AgreementSummaryResponse> ToAgreementSummaryListResponse(this IEnumerable<AgreementSummaryResponseDto> dtos)
        {
            // A null input gives an empty sequence rather than null, so callers can enumerate the
            // result directly.
            if (dtos == null)
            {
                return Enumerable.Empty<AgreementSummaryResponse>();
            }

            var result = new List<AgreementSummaryResponse>();

            foreach (var dto in dtos)
            {
                // The country entry is added even when none of its centres pass the filter below,
                // so a country can appear with an empty CentreSummary list.
                var countrySummary = new AgreementSummaryResponse
                {
                    CountryISOCode = dto.CountryISOCode,
                    CountryName = dto.CountryName,
                    FirstAgreementDate = dto.FirstAgreementDate,
                    CentreSummary = new List<CentreSummary>()
                };

                if (dto.CentresSummaryDto != null)
                {
                    foreach (var centreSummaryDto in dto.CentresSummaryDto)
                    {
                        // The country name is passed down because it becomes each centre's
                        // CentreDescription.
                        var centreSummary = centreSummaryDto.ToCentreSummary(countrySummary.CountryName);
                        // Uses the DTO's ServiceCount and the summed workspace total, not the
                        // number of items built. For example, a centre with ServiceCount 0 and no
                        // offices, virtual offices, desks or parking is dropped.
                        if (centreSummary.ServiceCount > 0 || centreSummary.WorkspaceCount > 0)
                        {
                            countrySummary.CentreSummary.Add(centreSummary);
                        }
                    }
                }

                result.Add(countrySummary);
            }

            return result;
        }

        private static CentreSummary ToCentreSummary(this CentreSummaryDto dto, string countryName)
        {
            // The total feeds both WorkspaceCount and the expand flag; for example, 2 offices + 0
            // virtual offices + 1 desk + 0 parking gives 3.
            var workspacesCount = dto.OfficeCount + dto.VirtualOfficeCount + dto.CoWorkingDeskCount + dto.ParkingCount;
            var centreSummary = new CentreSummary
            {
                CentreNumber = dto.CentreNumber,
                CentreName = dto.Name,
                CentreDescription = countryName,
                ServiceCount = dto.ServiceCount,
                WorkspaceCount = workspacesCount,
                TerminableProductsCount = dto.TerminableProductsCount,
                Workspaces = new List<CategoryItem>(),
                Services = new List<CategoryItem>()
            };

            // The order of these calls only sets insertion order, which OrderWorkspacesByName
            // replaces afterwards.
            AddWorkspace(centreSummary, dto, dto.OfficeCount, ProductType.Office, TextTranslation.Offices);
            AddWorkspace(centreSummary, dto, dto.VirtualOfficeCount, ProductType.VirtualOffice, TextTranslation.VirtualOffices);
            AddWorkspace(centreSummary, dto, dto.CoWorkingDeskCount, ProductType.CoWorkingDesk, TextTranslation.CoWorkingDesks);
            AddWorkspace(centreSummary, dto, dto.ParkingCount, ProductType.Parking, TextTranslation.ParkingSpaces);

            // Replaces the empty Services list set above; service categories with a zero count are
            // left out, and services keep their source order, unlike workspaces.
            centreSummary.Services = dto.ServiceSaleSummary.Where(w => w.ServiceCount > 0).Select(s => s.ToCategoryItem(dto)).ToList();

            // Sorts by the translated display name, so the workspace order can differ between
            // languages.
            OrderWorkspacesByName(centreSummary);

            // A section starts expanded only when its count is exactly 1, for example a centre
            // with a single office and nothing else.
            centreSummary.IsServicesExpanded = dto.ServiceCount == 1;
            centreSummary.IsWorkspacesExpanded = workspacesCount == 1;

            return centreSummary;
        }

        /// <summary>
        /// Adds nothing for a count of zero or less; each item copies the centre's number, name and
        /// TerminableProductsCount.
        /// </summary>
        private static void AddWorkspace(CentreSummary centreSummary, CentreSummaryDto dto, int count, ProductType productType, string nameTranslatonKey)
        {
            if (count > 0)
            {
                centreSummary.Workspaces.Add(new CategoryItem
                {
                    CategoryItemType = CategoryItemType.Workspace,
                    Count = count,
                    ProductType = productType,
                    Name = Translator.Instance.Translate(nameTranslatonKey, letterCase: Core.Abstractions.Base.LetterCase.Default),
                    CentreNumber = dto.CentreNumber,
                    CentreName = dto.Name,
                    TerminableProductsCount = dto.TerminableProductsCount
                });
            }

        }

        /// <summary>
        /// Unlike workspace items, service items carry a CategoryId and no TerminableProductsCount.
        /// </summary>
        private static CategoryItem ToCategoryItem(this ServiceSaleSummaryDto dto, CentreSummaryDto centreResponseDto)
        {
            return new CategoryItem
            {
                CategoryItemType = CategoryItemType.Service,
                CategoryId = dto.ServiceCategoryId,
                Count = dto.ServiceCount,
                Name = dto.CategoryName,
                CentreNumber = centreResponseDto.CentreNumber,
                CentreName = centreResponseDto.Name
            };
        }

        private static void OrderWorkspacesByName(CentreSummary centreSummary)
        {
            if (centreSummary.Workspaces.Count > 0)
            {
                centreSummary.Workspaces = centreSummary.Workspaces.OrderBy(x => x.Name).ToList(); 
            }
        }
    }
}
