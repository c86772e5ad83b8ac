/*
 * Builds the locations and products folders of the accounts multi-select filter. Each folder's
 * ItemSourceFetcher is given the current filter state and picks either its initial or its current
 * facet dictionary. It narrows the supplied options to ids listed under the facet key, then marks
 * each option selected when the state's chosen list already holds it. AccountsFilterReducer writes
 * those chosen lists back into the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.StaticReferences;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.AccountsFilter
{
	public static class AccountsFilterFolders
	{
		public static FilterFolder LocationsFilter(string title, IEnumerable<CentreBase> locations)
		{
			return new MultiSelectFilterFolder
				{
					Title = title,
					Key = FilterKeyConstants.LocationsKey,
					ItemSourceFetcher = currentState =>
						{
							// A null state or any type other than AccountsFilterState fails the
							// pattern and throws ArgumentException.
							if (currentState is AccountsFilterState accountsFilterState == false)
							{
								throw new ArgumentException(FilterMessages.AccountsFilterState_InvalidTypeCast);
							}

							// Initial facets are used when a location is already selected or no
							// current facets exist. For example, with no selected locations and
							// two current facet entries, the current facets decide which locations
							// appear.
							var shouldUseOnlyInitialded = accountsFilterState.Locations.Count > 0 || accountsFilterState.CurrentFacetState.Count == 0;
							var accountsFilterStateFacetState = shouldUseOnlyInitialded ? accountsFilterState.InitialFacetState : accountsFilterState.CurrentFacetState;

							if (accountsFilterStateFacetState.TryGetValue(FilterKeyConstants.DefaultLocationSearchKey, out var centreClusters))
							{
								// Centre numbers are compared as strings, so location 12 is
								// offered only if the facet list holds "12".
								return locations.Where(location => centreClusters.Exists(cluster => cluster == location.CentreNumber.ToString()))
												.Select(location =>
												 new FilterItem
													 {
														 Title = location.Name,
														 Item = location,
														 IsSelected = accountsFilterState.Locations.Exists(c => c.CentreNumber == location.CentreNumber)
													 });
							}
							// Without the facet key, every location is offered, and selection is
							// still matched by CentreNumber.
							return locations.Select(location => new FilterItem
																	{
																		Title = location.Name,
																		Item = location,
																		IsSelected = accountsFilterState.Locations.Select(c => c.CentreNumber).Contains(location.CentreNumber)
																	});
						},
					HasMoreOptions = locations.Any()
				};
		}

		public static FilterFolder ProductFilter(string title, IEnumerable<MembershipProgrammeLabel> products)
		{
			return new MultiSelectFilterFolder
				{
					Title = title,
					Key = FilterKeyConstants.ProductsKey,
					ItemSourceFetcher = currentState =>
						{
							if (currentState is AccountsFilterState accountsFilterState == false)
							{
								throw new ArgumentException(FilterMessages.AccountsFilterState_InvalidTypeCast);
							}

							// Same facet choice as for locations, driven by the product selection.
							var shouldUseOnlyInitialded = accountsFilterState.Products.Count > 0 || accountsFilterState.CurrentFacetState.Count == 0;
							var accountsFilterStateFacetState = shouldUseOnlyInitialded ? accountsFilterState.InitialFacetState : accountsFilterState.CurrentFacetState;

							if (accountsFilterStateFacetState.TryGetValue(FilterKeyConstants.DefaultProductSearchKey, out var productIds))
							{
								// Products with a null CustomerTypeId are dropped. Facet matching
								// uses CustomerTypeId, while selection compares Id ordinally.
								return products.Where(product => product.CustomerTypeId != null && productIds.Exists(id => id == product.CustomerTypeId.Value.ToString()))
												.Select(product =>
												 new FilterItem
													 {
														 Title = product.Description,
														 Item = product,
														 IsSelected = accountsFilterState.Products.Exists(p => p.Id.Equals(product.Id, StringComparison.Ordinal))
													 });
							}
							// Without the facet key, all products are offered, and selection is
							// matched by Id.
							return products.Select(product => new FilterItem
							{
								Title = product.Description,
								Item = product,
								IsSelected = accountsFilterState.Products.Select(l => l.Id).Contains(product.Id)
							});
						},
					HasMoreOptions = products.Any()
				};
		}
	}
}
