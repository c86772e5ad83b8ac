using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Membership;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Memberships Filter Manager.
    /// </summary>
    public sealed class MembershipsFilterManager : BaseManager, IMembershipsFilterManager
    {
        #region Fields
        private List<BrandFilter> Brands { get; set; }
        private List<RegionFilter> Regions { get; set; }
        private List<TypeFilter> Types { get; set; }
        private List<PlanFilter> Plans { get; set; }
        private List<ContactFilter> Contacts { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MembershipsFilterManager" /> class.
        /// </summary>
        /// <param name="translator">ITranslator service to translate keys.</param>
        /// <param name="toastService">Library for managing toast notifications in Xamarin applications.</param>
        public MembershipsFilterManager(ITranslator translator, IToastService toastService) : base(translator, toastService)
        {
            // Every group starts empty, so the option methods return empty lists until a load
            // finds matching facet ids.
            Brands = new List<BrandFilter>();
            Regions = new List<RegionFilter>();
            Types = new List<TypeFilter>();
            Plans = new List<PlanFilter>();
            Contacts = new List<ContactFilter>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type filter options.
        /// </summary>
        public List<TypeFilter> TypeFilterOptions() => Types.Select(x => new TypeFilter() { Id = x.Id, Name = x.Name }).ToList();

        /// <summary>
        /// Brand filter options.
        /// </summary>
        public List<BrandFilter> BrandFilterOptions() => Brands.Select(x => new BrandFilter() { Id = x.Id, Description = x.Description }).ToList();

        /// <summary>
        /// Region filter options.
        /// </summary>
        public List<RegionFilter> RegionFilterOptions() => Regions.Select(x => new RegionFilter() { Id = x.Id, Name = x.Name }).ToList();

        /// <summary>
        ///  Plans filter options.
        /// </summary>
        public List<PlanFilter> PlanFilterOptions() => Plans.Select(x => new PlanFilter() { Id = x.Id, Name = x.Name, EntitlementPerMonthType = x.EntitlementPerMonthType }).ToList();

        /// <summary>
        /// Contacts filter options.
        /// </summary>
        public List<ContactFilter> ContactFilterOptions() => Contacts.Select(x => new ContactFilter() { ContactId = x.ContactId, PersonalName = x.PersonalName }).ToList();

        /// <summary>
        /// Filtered contacts options.
        /// </summary>
        public List<ContactFilter> ContactFilterOptionsFiltered => Contacts;

        /// <summary>
        /// Load Filter Options.
        /// </summary>
        /// <param name="membershipBrands">The membership brands.</param>
        /// <param name="membershipRegions">The membership regions.</param>
        /// <param name="teamMembers">The team member list.</param>
        /// <param name="membershipsFacets">The membership facets.</param>
        public void LoadFilterOptions(IEnumerable<KeyReference> membershipBrands, IEnumerable<BusinessWorldRegion> membershipRegions, IEnumerable<Contact> teamMembers, MembershipsFacets membershipsFacets)
        {
            // A null facets object returns before any group is touched, so every option list keeps
            // whatever it held from the previous load, or stays empty if nothing was loaded yet.
            if (membershipsFacets is null)
                return;

            // Each group loads from its own facet list and its own source, so the order of these
            // calls does not change the result.
            LoadBrands(membershipBrands, membershipsFacets.BrandIds);
            LoadRegions(membershipRegions, membershipsFacets.RegionsIds);
            LoadContacts(teamMembers, membershipsFacets.ContactIds);
            LoadTypes(membershipsFacets.MembershipTypeIds);
            LoadPlans(membershipsFacets.EntitlementPerMonthIds);
        }

        /// <summary>
        /// Loads the brands.
        /// </summary>
        /// <param name="membershipBrands">The membership brands.</param>
        /// <param name="brandIds">The brand identifiers.</param>
        private void LoadBrands(IEnumerable<KeyReference> membershipBrands, List<string> brandIds)
        {
            // A null or empty id list returns early and leaves the earlier brand options in place
            // rather than clearing them. The same rule holds for the other Load methods.
            if (brandIds is null || !brandIds.Any())
                return;

            var brands = ConvertBrandFilters(membershipBrands);
            // The facet ids decide which brands survive, and the order comes from
            // membershipBrands. A brand listed twice there stays listed twice. Because LINQ Select
            // throws on a null source, membershipBrands must be non-null whenever brand facets are
            // present.
            Brands = brands.Where(region => brandIds.Exists(id => id == region.Id)).ToList();
        }

        /// <summary>
        /// Loads the regions.
        /// </summary>
        /// <param name="membershipRegions">The membership regions.</param>
        /// <param name="regionIds">The region identifiers.</param>
        private void LoadRegions(IEnumerable<BusinessWorldRegion> membershipRegions, List<string> regionIds)
        {
            if (regionIds is null || !regionIds.Any())
                return;

            var regions = ConvertRegionFilters(membershipRegions);
            // Region ids are compared as exact strings, with case and padding counting. A region
            // missing from membershipRegions is dropped even when the facets name it.
            Regions = regions.Where(region => regionIds.Exists(id => id == region.Id)).ToList();
        }

        /// <summary>
        /// Loads the contacts.
        /// </summary>
        /// <param name="contacts">The contacts.</param>
        /// <param name="contactIds">The contact identifiers.</param>
        private void LoadContacts(IEnumerable<Contact> contacts, List<string> contactIds)
        {
            if (contactIds is null || !contactIds.Any())
                return;

            var contactFilters = ConvertContactFilters(contacts);
            // Only team members whose ContactId appears in the facets become options. A facet id
            // with no matching team member produces nothing.
            Contacts = contactFilters.Where(user => contactIds.Exists(id => id == user.ContactId)).ToList();
        }

        /// <summary>
        /// Loads the types.
        /// </summary>
        /// <param name="membershipTypeIds">The membership type identifiers.</param>
        private void LoadTypes(List<string> membershipTypeIds)
        {
            if (membershipTypeIds is null || !membershipTypeIds.Any())
                return;

            var types = GetTypes();
            // A type option's Id packs several membership type values into one string, so it is
            // split on Literals.Comma and kept if any facet id equals any one part. For example,
            // an Id whose parts are the FixedTerm and MasterAgreement values is kept when the
            // facets hold either value. The result follows GetTypes order, not facet order.
            Types = types.Where(type => membershipTypeIds.Exists(id => type.Id.Split(Literals.Comma).Contains(id))).ToList();
        }

        /// <summary>
        /// Loads the plans.
        /// </summary>
        /// <param name="planIds">The plan identifiers.</param>
        private void LoadPlans(List<string> planIds)
        {
            if (planIds == null || !planIds.Any())
                return;

            var plans = GetPlans();
            // A plan Id is the decimal text of its enum value, so facet ids must use that same
            // form to match.
            Plans = plans.Where(plan => planIds.Exists(id => id == plan.Id)).ToList();
        }

        /// <summary>
        /// Converts the membership brands into their respective brand filters.
        /// </summary>
        /// <param name="membershipBrands">The membership brands.</param>
        private List<BrandFilter> ConvertBrandFilters(IEnumerable<KeyReference> membershipBrands) => membershipBrands.Select(x => new BrandFilter() { Id = x.KeyReferenceId.ToString(), Description = x.Description }).ToList();

        /// <summary>
        /// Converts the membership regions into their respective region filters.
        /// </summary>
        /// <param name="membershipRegions">The membership regions.</param>
        private List<RegionFilter> ConvertRegionFilters(IEnumerable<BusinessWorldRegion> membershipRegions) => membershipRegions.Select(ConvertRegionFilter).ToList();

        /// <summary>
        /// Converts the contacts into their respective contact filters.
        /// </summary>
        /// <param name="teamMembers">The team members.</param>
        private List<ContactFilter> ConvertContactFilters(IEnumerable<Contact> teamMembers)
        {
            // Copies each team member into a new filter object, so later edits to the options do
            // not reach the Contact objects.
            return teamMembers.Select(x => new ContactFilter()
            {
                ContactId = x.ContactId,
                PersonalName = x.PersonalName
            }).ToList();
        }

        /// <summary>
        /// Convert the regions and decide which names use for 'General' in situations where the name is the same across different countries and cities.
        /// </summary>
        /// <param name="region"></param>
        private RegionFilter ConvertRegionFilter(BusinessWorldRegion region) => new()
        {
            Id = region.Id,
            Name = region.Name.ToLowerInvariant().Equals(Constants.GeneralRegionName) ? Translator.Translate(Translations.Membership_General, null) : region.Name
        };

        /// <summary>
        /// Get current membership types.
        /// Each filter option stands for a combination of membership types.
        /// </summary>
        private List<TypeFilter> GetTypes()
        {

            // The options are rebuilt on every load, so their labels use the translations current
            // at that moment. List order is the order the options are returned in.
            var types = new List<TypeFilter>
            {
                {
                    new TypeFilter()
                    {
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.FixedTerm, (int)MembershipTypes.MasterAgreement),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_FixedTerm)
                    }
                },
                {
                    new TypeFilter()
                    {
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.FlexiblePlan, (int)MembershipTypes.FlexiblePlanPresigned),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_FlexiblePlan)
                    }
                },
                {
                    new TypeFilter()
                    {
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.CoworkingCornerLiteAgereement, (int)MembershipTypes.LandingCornerFixTermLite),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_Corners)
                    }
                },
                {
                    new TypeFilter()
                    {
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.CoworkingDesk, (int)MembershipTypes.LandingDesk),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_Desks)
                    }
                },
                {
                    new TypeFilter()
                    {
                        // Locations is written into both slots, so splitting gives the same value
                        // twice and the option still appears only once.
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.Locations, (int)MembershipTypes.Locations),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_Locations)
                    }
                },
                {
                    new TypeFilter()
                    {
                        Id = string.Format(Constants.SortingFormat, (int)MembershipTypes.TravelPlan, (int)MembershipTypes.TravelPlanAgreement),
                        Name = Translator.Translate(Translations.Membership_TypeTitle_TravelPlan)
                    }
                },
                {
                    new TypeFilter()
                    {
                        // Offers uses the single value format, so splitting its Id gives one part
                        // and it matches only that one type value.
                        Id = string.Format(Constants.SingleValueFormat, (int)MembershipTypes.Offers),
                        Name = Translator.Translate(Translations.Membership_MembershipType_Offers)
                    }
                }
            };
            return types;
        }

        /// <summary>
        /// Get current membership plans.
        /// The last filter option stands for a combination of entitlement categories.
        /// </summary>
        private List<PlanFilter> GetPlans()
        {
            // The list order sets option order. Each Id comes from MembershipEntitlementMonthType,
            // while EntitlementPerMonthType holds names from the separate
            // MembershipEntitlementPerMonthType enum.
            var plans = new List<PlanFilter>
            {
                {
                    new PlanFilter()
                    {
                        // Unlimited, Business and Enterprise all carry the Eligible category and
                        // differ only by Id and label.
                        Id = ((int)MembershipEntitlementMonthType.Unlimited).ToString(),
                        Name = Translator.Translate(Translations.Membership_EntitlementMonth_Unlimited),
                        EntitlementPerMonthType = nameof(MembershipEntitlementPerMonthType.Eligible)
                    }
                },
                {
                    new PlanFilter()
                    {
                        Id = ((int)MembershipEntitlementMonthType.Business).ToString(),
                        Name = Translator.Translate(Translations.Membership_EntitlementMonth_Business),
                        EntitlementPerMonthType = nameof(MembershipEntitlementPerMonthType.Eligible)
                    }
                },
                {
                    new PlanFilter()
                    {
                        Id = ((int)MembershipEntitlementMonthType.Enterprise).ToString(),
                        Name = Translator.Translate(Translations.Membership_EntitlementMonth_Enterprise),
                        EntitlementPerMonthType = nameof(MembershipEntitlementPerMonthType.Eligible)
                    }
                },
                {
                    new PlanFilter()
                    {
                        // Not eligible covers two entitlement categories, so its
                        // EntitlementPerMonthType joins Regular and AllInclusive with
                        // Literals.Comma. The other plans each carry a single category name.
                        Id = ((int)MembershipEntitlementMonthType.NotEligible).ToString(),
                        Name = Translator.Translate(Translations.Membership_EntitlementMonth_NotEligible),
                        EntitlementPerMonthType = string.Join(Literals.Comma, new string[] { nameof(MembershipEntitlementPerMonthType.Regular), nameof(MembershipEntitlementPerMonthType.AllInclusive) })
                    }
                }
            };
            return plans;
        }
        #endregion
    }
}
