/*
 * Builds the display text that account screens show for memberships: titles, plan and brand
 * wording, prices, contract and renewal terms, date labels, grouped card numbers and benefit
 * lists. Most strings are translator lookups, and many are templates whose named placeholders,
 * such as BrandName or EntitlementPerMonth, are filled by passing a dictionary to Interpolate.
 * Where several rules could apply in GetPlan and the title, later checks overwrite earlier
 * results, so unlimited plans win over zero-entitlement ones. The flow direction helper decides
 * how card numbers are grouped and feeds price formatting. The class keeps no state beyond its two
 * injected services, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Membership;
using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    public sealed class MembershipDataHelper
    {
        private readonly ITranslator translator;
        private readonly IFlowDirectionHelper flowDirectionHelper;

        public MembershipDataHelper(ITranslator translator, IFlowDirectionHelper flowDirectionHelper)
        {
            this.translator = translator;
            this.flowDirectionHelper = flowDirectionHelper;
        }

        /// <summary>
        /// Configures the details with title and formatted price.
        /// </summary>
        /// <param name="details">The membership to convert</param>
        public void ConfigureDetails(MembershipDetails details)
        {
            // The title and the formatted price are computed independently and written back onto
            // the same object, so the order of these two assignments does not matter.
            details.MembershipTitle = this.GetMembershipTitle(details);
            details.FormattedPrice = this.GetMonthlyPriceFormatted(details);
        }

        /// <summary>
        /// Configures the items.
        /// </summary>
        /// <param name="items">The items to configure.</param>
        /// <param name="contacts">The contacts list used for the name configuration.</param>
        public void ConfigureItems(List<MembershipModel> items, List<ContactFilter> contacts)
        {
            // Both lists must be non-null because the loop and the Find call dereference them;
            // each item is updated in place and nothing is returned.
            foreach (MembershipModel item in items)
            {
                item.MembershipTitle = this.GetMembershipTitle(item);
                // Find returns the first contact with the same ContactId, or null. On a match the
                // full personal name is formatted with the culture of the static
                // Translator.Instance rather than the injected translator; when no contact
                // matches, the ?? falls back to the name printed on the card.
                item.ContactFullName = contacts
                    .Find(tmp => tmp.ContactId == item.ContactId)?
                    .PersonalName.ToString(PersonName.PersonalNameFormat.Full, Translator.Instance.CurrentCultureInfo) ?? item.NameOnCard;
            }
        }

        /// <summary>
        /// Gets the membership card item view models from membership models.
        /// </summary>
        /// <param name="memberships">The memberships.</param>
        /// <returns>The membership card item view models.</returns>
        public IEnumerable<MembershipCardItemModel> GetMembershipCardItemModels(
            IEnumerable<MembershipModel> memberships)
        {
            // A null input yields an empty sequence. Select is lazy, so each model, including its
            // translator lookups and date text, is built only when the result is enumerated, and
            // again on every enumeration. RegionName is replaced by the translated focus label
            // only on an exact, case-sensitive match with "Corporate". ShowBenefits needs a
            // classification id that is a defined MembershipClassification value. MembershipExpiry
            // passes includeStartDate true, so a contract starting in the future shows its start
            // date.
            return memberships == null
                ? Enumerable.Empty<MembershipCardItemModel>()
                : memberships
                    .Select(
                        membership =>
                            new MembershipCardItemModel
                            {
                                CardNumber = this.GetMembershipNumberFormatted(membership.CardNumber),
                                RegionName = string.Equals(membership.RegionName, "Corporate")
                                                 ? this.translator[TranslationConstants.MyAccountPageiWGFocus]
                                                 : membership.RegionName,
                                Unlimited = membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited,
                                ClassificationId = membership.ClassificationId,
                                NameOnCard = membership.NameOnCard,
                                BrandLogoUrl = membership.BrandLogoUrl,
                                MembershipTypeNameOnCard = this.GetPlanName(membership),
                                MembershipExpiry = this.GetEndOrRenewDate(membership, true),
                                IsExpired = membership.IsExpired,
                                ShowBenefits = membership.ClassificationId.HasValue && Enum.IsDefined(typeof(MembershipClassification), membership.ClassificationId),
                                Brand = membership.BrandName
                            });
        }

        /// <summary>
        /// Gets the benefits list of the given parameters.
        /// </summary>
        /// <param name="classificationId">The membership classification id.</param>
        /// <param name="membershipDiscount">The membership discount formatted.</param>
        /// <param name="cultureInfo">The culture info to be used.</param>
        /// <returns>The benefits list of the given parameters.</returns>
        public List<MembershipBenefits> GetBenefitsList(int? classificationId, string membershipDiscount, CultureInfo cultureInfo)
        {
            // Nullable<int>.Equals compares against the boxed enum value, so a null
            // classificationId leaves every group flag below false.
            var isKey = classificationId.Equals((int)MembershipClassification.KeyRoyalDesks) ||
                classificationId.Equals((int)MembershipClassification.KeyRoyalOffices);

            var isFlex = classificationId.Equals((int)MembershipClassification.FlexRoyalDesks) ||
                classificationId.Equals((int)MembershipClassification.FlexRoyalOffices);

            var isAccess = classificationId.Equals((int)MembershipClassification.AccessOpenDesks) ||
                classificationId.Equals((int)MembershipClassification.AccessPrivateOffices);

            var isSignature = classificationId.Equals((int)MembershipClassification.SignatureOpenDesks) ||
                               classificationId.Equals((int)MembershipClassification.SignaturePrivateOffices);

            var isEFlex = classificationId.Equals((int)MembershipClassification.TopFloorMembership);

            var isPlus = classificationId.Equals((int)MembershipClassification.PlusOpenDeskMembership) ||
                         classificationId.Equals((int)MembershipClassification.PartnerOpenDeskMembership);

            // Each entry pairs a flag computed from the groups with its translated label. Example:
            // a null classification gives the flags false, false, true, false, true, because the
            // third is true for anything but Key and the last is always true.
            var benefits = new List<MembershipBenefits>
                           {
                               new MembershipBenefits(isAccess | isPlus, this.translator[TranslationConstants.Benefit_ActiveMembership]),
                               new MembershipBenefits(isAccess | isSignature | isPlus, this.translator[TranslationConstants.Benefit_MonthlyUsage]),
                               new MembershipBenefits(!isKey, this.translator[TranslationConstants.Benefit_CouponBookWalletLiteFlr]),
                               new MembershipBenefits(isFlex | isAccess | isSignature | isEFlex | isPlus, this.translator[TranslationConstants.Benefit_CustomerLoyaltyReward]),
                               new MembershipBenefits(true, this.translator[TranslationConstants.Benefit_TagWalletIphoneAndroidApp])
                           };

            // Non-Key memberships get an extra discount entry; Key memberships keep only the five
            // entries above.
            if (!isKey)
            {
                // With a non-empty membershipDiscount such as "10", the text is the translated
                // label, a space, "10" and the discount suffix; a null or empty discount gives the
                // label alone.
                FormattableString discountText =
                    $"{this.translator[TranslationConstants.Benefit_TwoPercentDiscountAvailableWalletLite]}{(!string.IsNullOrEmpty(membershipDiscount) ? " " + membershipDiscount + TranslationConstants.DiscountSuffix : string.Empty)}";

                // Index 4 places the discount entry just before the always-true app entry, so the
                // list grows to six items with the app entry still last. ToString(cultureInfo)
                // formats the interpolated holes with the given culture.
                benefits.Insert(4, new MembershipBenefits(true, discountText.ToString(cultureInfo)));
            }

            return benefits;
        }

        /// <summary>
        /// Gets the translated name of the region
        /// </summary>
        /// <param name="membership">The membership containing the region name to be translated If needed.</param>
        /// <returns>The translated membership region name.</returns>
        public string GetRegionName(MembershipDetails membership) =>
            membership.RegionName.IsNullOrEmpty()
                ? null
                : membership.RegionName.Equals(TranslationConstants.CorporateRegionName) ?
                   this.translator[TranslationConstants.MyAccountPageiWGFocus]
                   : membership.RegionName;

        /// <summary>
        /// Gets the contract agreement term.
        /// </summary>
        /// <param name="membership">The membership containing the agreement data.</param>
        /// <returns>A string representing the contract agreement term.</returns>
        public string GetContractAgreementTerm(MembershipDetails membership)
        {
            // The agreement template takes ContractTerm and RenewalOption placeholders; either
            // value may be null when the membership lacks that data.
            string result = this.translator[TranslationConstants.MembershipPageMembershipAgreement];

            // The ?. stops a null from Interpolate from throwing, and TrimStart removes any
            // leading whitespace from the filled template.
            result = result
                .Interpolate(new Dictionary<string, string>
                             {
                                 ["ContractTerm"] = this.GetContractTerm(membership),
                                 ["RenewalOption"] = this.GetRenewalOption(membership)
                             })?
                .TrimStart();

            return result;
        }

        /// <summary>
        /// Gets the membership plan.
        /// </summary>
        /// <param name="membership">The membership containing the membership data.</param>
        /// <returns>A string representing the membership plan.</returns>
        public string GetPlan(MembershipDetails membership)
        {
            // Starts from the default plan template; later checks can replace it, and unlimited
            // takes priority because it is checked last. Example: an unlimited membership with
            // EntitlementPerMonth 0 first switches to the classification name, then ends with the
            // unlimited template.
            string result = this.translator[TranslationConstants.MembershipPagePlan];

            if (membership.EntitlementPerMonth == 0)
            {
                // The classification name itself serves as the template here; it is still passed
                // through Interpolate below.
                result = this.GetClassificationName(membership.ClassificationId);
            }

            if (membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited
                || membership.Unlimited)
            {
                result = this.translator[TranslationConstants.PlanUnlimited];
            }

            // All four values are computed whichever template was chosen, so a template may use
            // any subset of these placeholders.
            result = result
                .Interpolate(new Dictionary<string, string>
                             {
                                 ["ClassificationName"] = this.GetClassificationName(membership.ClassificationId),
                                 ["BrandName"] = this.GetBrandName(membership),
                                 ["EntitlementPerMonth"] = membership.EntitlementPerMonth.ToString(),
                                 ["MemberSince"] = this.GetMemberSince(membership)
                             });

            return result;
        }

        /// <summary>
        /// Gets the renewal option description.
        /// </summary>
        /// <param name="membership">The membership containing the renewal option.</param>
        /// <returns>A string representing the renewal option description.</returns>
        public string GetRenewalOption(MembershipDetails membership)
        {
            // A missing description gives null, which GetContractAgreementTerm passes on as its
            // RenewalOption value.
            if (string.IsNullOrEmpty(membership.RenewalOptionDescription))
            {
                return null;
            }

            // The description is lowercased with invariant rules before comparing with Auto; every
            // other non-empty value produces the not-auto-renew text.
            return membership.RenewalOptionDescription.ToLowerInvariant().Equals(TranslationConstants.Auto)
                       ? this.translator[TranslationConstants.MembershipPageAutoRenews]
                       : this.translator[TranslationConstants.MembershipPageNotAutoRenew];
        }

        /// <summary>
        /// Gets the contract term description.
        /// </summary>
        /// <param name="membership">The membership containing the contract term.</param>
        /// <returns>A string representing the contract term description.</returns>
        public string GetContractTerm(MembershipDetails membership)
        {
            // A null or empty term returns null, which the agreement template receives as
            // ContractTerm.
            if (string.IsNullOrEmpty(membership.MembershipContractTerm))
            {
                return null;
            }

            // The default term becomes the lowercase month-to-month text. Any other term keeps
            // only its text before the first space as Number, so "12 Months" yields "12", and a
            // value without spaces is used whole.
            return membership.MembershipContractTerm.ToLowerInvariant().Equals(TranslationConstants.Default)
                       ? this.translator.Translate(TranslationConstants.ContractTermMonthToMonth, null, LetterCase.Lower)
                       : this.translator[TranslationConstants.MembershipPageMonths].Interpolate(new Dictionary<string, string> { ["Number"] = membership.MembershipContractTerm.Split(' ')[0] });
        }

        /// <summary>
        /// Gets a value indicating whether to display the monthly usage section.
        /// </summary>
        /// <param name="membership">The membership to analize.</param>
        /// <returns><c>true</c> if office or coworking usage exists this month.</returns>
        public bool GetShowUsageThisMonth(MembershipDetails membership)
            => (membership.UsageThisMonth.Office > 0) || (membership.UsageThisMonth.Coworking > 0);

        /// <summary>
        /// Gets the end or renewal date.
        /// </summary>
        /// <param name="membership">The membership.</param>
        /// <param name="includeStartDate">if set to <c>true</c> [include start date].</param>
        /// <returns>A string representing the end or renewal date.</returns>
        public string GetEndOrRenewDate(MembershipModel membership, bool includeStartDate = false)
        {
            // Dates use the translator's current culture. The three branches are checked in order
            // and at most one applies; if none does, the result stays empty.
            CultureInfo cultureInfo = this.translator.CurrentCultureInfo;
            string result = string.Empty;

            // The start date is shown only when requested, for contract sales, and when the start
            // is after today. A missing ValidFromDate becomes DateTime.MinValue through
            // GetValueOrDefault, so it never counts as future.
            if (includeStartDate
                && membership.EndSaleType == SaleType.Contract
                && membership.ValidFromDate.GetValueOrDefault().Date > DateTime.Today)
            {
                result = this.AppendStartEndDate(this.translator[TranslationConstants.MembershipPageStart],
                    membership.ValidFromDate.Value.ToShortDateFormat(cultureInfo));
            }
            else if (!membership.IsExpired
                     && membership.AutoRenewalDate.HasValue &&
                     (membership.EndSaleType != SaleType.Partner1Year && membership.EndSaleType != SaleType.Partner2Year) &&
                     membership.RenewalOption == MembershipRenewalType.Auto)
            {
                // The renewal date is shown for unexpired, auto-renewing memberships that have a
                // renewal date, except one-year and two-year partner sales.
                result = this.AppendStartEndDate(this.translator[TranslationConstants.MembershipPageRenewDate], membership.AutoRenewalDate.Value.ToShortDateFormat(cultureInfo));
            }
            else if (membership.RenewalOption != MembershipRenewalType.Default
                     && membership.ExpiryDate.HasValue)
            {
                // Otherwise an expiry date is shown whenever the renewal option is anything other
                // than Default.
                result = this.AppendStartEndDate(this.translator[TranslationConstants.MembershipPageEndDate], membership.ExpiryDate.Value.ToShortDateFormat(cultureInfo));
            }

            return result;
        }

        /// <summary>
        /// Gets the full subscription title given a collection of memberships.
        /// </summary>
        /// <param name="memberships">The collection of memberships.</param>
        /// <returns>A string representing the full subscription title given a collection of memberships</returns>
        public string GetFullSubscriptionTitle(IEnumerable<MembershipModel> memberships) =>
            memberships == null
                ? null
                : string.Join(", ", memberships.Select(this.GetMembershipTypeNameOnCard));

        /// <summary>
        /// Splits a card number into blocks of four with spaces; the input must not be null.
        /// Right-to-left layouts count the blocks from the end, and left-to-right layouts count
        /// them from the start.
        /// </summary>
        private string GetMembershipNumberFormatted(string result)
        {
            if (this.flowDirectionHelper.IsRightToLeft)
            {
                // Inserting from the right leaves earlier positions unchanged, so no index
                // adjustment is needed. Example: "1234567890" gets spaces at 6 and then 2, giving
                // "12 3456 7890".
                for (int charCount = result.Length - 4; charCount > 0; charCount = charCount - 4)
                {
                    result = this.AppendSpace(result, charCount);
                }
            }
            else
            {
                // Example: "1234567890123456" gets spaces at 4, 9 and 14, giving "1234 5678 9012
                // 3456"; a number of four characters or fewer is returned unchanged.
                for (int charCount = 4; charCount < result.Length; charCount = charCount + 4)
                {
                    result = this.AppendSpace(result, charCount);

                    // Steps past the space just inserted, so the next insert lands after four more
                    // digits rather than three.
                    charCount++;
                }
            }

            return result;
        }

        private string AppendStartEndDate(string dateDescription, string dateValue)
        {
            // Non-breaking spaces keep a multi-word label on one line with its date.
            dateDescription = dateDescription.Replace(" ", "\u00a0");

            // A label that contains a full stop, Latin or the Arabic-script "۔", is followed
            // directly by the date; any other label gets a colon, as in "label: date".
            if (dateDescription.Contains(".") || dateDescription.Contains("۔"))
            {
                return $"{dateDescription} {dateValue}";
            }

            return $"{dateDescription}: {dateValue}";
        }

        private string AppendSpace(string line, int charCount)
        {
            return line.Insert(charCount, " ");
        }

        /// <summary>
        /// Without a classification id, unlimited or sellable entitlement types get the royal
        /// membership label and every other type gets the day-use label.
        /// </summary>
        private string GetPlanName(MembershipModel membership)
        {
            if (!membership.ClassificationId.HasValue)
            {
                return this.translator[
                    membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited ||
                    membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Sellable
                        ? TranslationConstants.MyAccountPageiWGRoyalMembership
                            : TranslationConstants.MyAccountPageWalletADialDayuse];
            }

            // Only Access and Signature classifications use per-id wallet or plan templates with a
            // Days count; all other ids fall through to the classification plan name.
            if (membership.ClassificationId == (int)MembershipClassification.AccessOpenDesks
                || membership.ClassificationId == (int)MembershipClassification.AccessPrivateOffices
                || membership.ClassificationId == (int)MembershipClassification.SignatureOpenDesks
                || membership.ClassificationId == (int)MembershipClassification.SignaturePrivateOffices)
            {
                // A null or zero entitlement has no day count to show, so the classification plan
                // name is used instead.
                if (membership.EntitlementPerMonth == null || membership.EntitlementPerMonth == 0)
                {
                    return this.GetPlanName(membership.ClassificationId);
                }

                // The translation key is built by formatting the constant with the classification
                // id, so each id needs its own key; unlimited and sellable types use the wallet
                // variant.
                string result = this.translator[
                    membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited ||
                    membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Sellable
                        ? string.Format(TranslationConstants.MyAccountPageListMembershipsWallet, membership.ClassificationId)
                            : string.Format(TranslationConstants.MyAccountPageListMembershipsPlan, membership.ClassificationId)];

                return result.Interpolate(
                    new Dictionary<string, string>
                    {
                        ["Days"] = membership.EntitlementPerMonth.Value.ToString()
                    });
            }

            // Resolves to the int? overload below.
            return this.GetPlanName(membership.ClassificationId);
        }

        private string GetMembershipTitle(MembershipModel membership)
        {
            // Uses the same precedence as GetPlan: the royal default, then brand plus
            // classification name for zero entitlement, then the unlimited text overriding both.
            string result = this.translator[TranslationConstants.MyAccountPageiWGRoyalMembership];

            if (membership.EntitlementPerMonth == 0)
            {
                // A null EntitlementPerMonth does not equal 0, so it keeps the default title, and
                // its placeholder is filled with an empty string because ToString on a null
                // nullable returns "".
                result = $"{membership.BrandName} {this.GetClassificationName(membership.ClassificationId)}";
            }

            if (membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited
                || membership.Unlimited)
            {
                result = this.translator[TranslationConstants.MyAccountPageUnlimitedBooking];
            }

            return result.Interpolate(
                new Dictionary<string, string>
                {
                    ["BrandName"] = membership.BrandName,
                    ["ClassificationName"] = this.GetClassificationName(membership.ClassificationId),
                    ["EntitlementPerMonth"] = membership.EntitlementPerMonth.ToString()
                });
        }

        private string GetPlanName(int? classificationId)
        {
            // The HasValue check runs first, so Enum.IsDefined never receives null; ids outside
            // the enum fall back to the generic plan name.
            if (!classificationId.HasValue || !Enum.IsDefined(typeof(MembershipClassification), classificationId))
            {
                return this.translator[TranslationConstants.MembershipPagePlanName];
            }

            // The key is built from the constant and the id, in the same way as the wallet and
            // plan keys above.
            return this.translator[string.Format(TranslationConstants.MyAccountPageiWGMembershipName, classificationId)];
        }

        private string GetClassificationName(int? classificationId)
        {
            if (classificationId.HasValue && Enum.IsDefined(typeof(MembershipClassification), classificationId))
            {
                // The enum value's description serves as the translation key.
                return this.translator[((MembershipClassification)classificationId.Value).GetDescription()];
            }

            return this.translator[TranslationConstants.MembershipPagePlanName];
        }

        private string GetMonthlyPriceFormatted(MembershipDetails membership)
        {
            // When MonthlyPrice is null the price part is empty, leaving a space followed by the
            // month label.
            return $"{membership.MonthlyPrice?.Amount.ToPriceFormat(membership.MonthlyPrice?.Currency, this.translator, this.flowDirectionHelper)}{" "}{this.translator[TranslationConstants.Month]}";
        }

        private string GetMemberSince(MembershipDetails membership)
        {
            string memberSince = this.translator[TranslationConstants.MembershipPageMemberSince];

            // The extended wording applies only to limited plans with a positive entitlement.
            // Those branches read ClassificationId.Value, so they apply only when a classification
            // id is present.
            if (membership.EntitlementPerMonthType != MembershipEntitlementPerMonthType.Unlimited
                && !membership.Unlimited && membership.EntitlementPerMonth > 0
                && membership.ClassificationId.HasValue)
            {
                // Access appends the brand ending to the member-since text, and Signature pairs
                // the flex-since text with it; other classifications keep the plain text.
                if (membership.ClassificationId.Value == (int)MembershipClassification.AccessOpenDesks
                    || membership.ClassificationId.Value == (int)MembershipClassification.AccessPrivateOffices)
                {
                    memberSince = this.translator[TranslationConstants.MembershipPageMemberSince] + " " + this.translator[TranslationConstants.MembershipPageBrandEnding];
                }
                else if (membership.ClassificationId.Value == (int)MembershipClassification.SignatureOpenDesks
                        || membership.ClassificationId.Value == (int)MembershipClassification.SignaturePrivateOffices)
                {
                    memberSince = this.translator[TranslationConstants.MembershipPageFlexSince] + " " + this.translator[TranslationConstants.MembershipPageBrandEnding];
                }
            }

            return memberSince;
        }

        private string GetBrandName(MembershipDetails membership)
        {
            // The default list brand applies unless the membership is unlimited and has an Access,
            // Signature or Flex classification.
            var result = $"{this.translator[TranslationConstants.MyAccountPageListBrand]}";

            if ((membership.EntitlementPerMonthType == MembershipEntitlementPerMonthType.Unlimited
                || membership.Unlimited) && membership.ClassificationId.HasValue)
            {
                // These branches read ClassificationId.Value, so they apply only when a
                // classification id is present.
                if (membership.ClassificationId.Value == (int)MembershipClassification.AccessOpenDesks
                    || membership.ClassificationId.Value == (int)MembershipClassification.AccessPrivateOffices)
                {
                    result = $"{this.translator[TranslationConstants.MyAccountPageListWalletBrand]}" + " " + this.translator[TranslationConstants.MembershipPageBrandEnding];
                }
                else if (membership.ClassificationId.Value == (int)MembershipClassification.SignatureOpenDesks
                        || membership.ClassificationId.Value == (int)MembershipClassification.SignaturePrivateOffices)
                {
                    result = $"{this.translator[TranslationConstants.MyAccountPageListPlusBrand]}" + " " + this.translator[TranslationConstants.MembershipPageBrandEnding];
                }
                else if (membership.ClassificationId.Value == (int)MembershipClassification.FlexRoyalDesks
                        || membership.ClassificationId.Value == (int)MembershipClassification.FlexRoyalOffices)
                {
                    // Flex uses the brand ending alone, with no brand prefix.
                    result = this.translator[TranslationConstants.MembershipPageBrandEnding];
                }
            }

            return result;
        }

        private string GetMembershipTypeNameOnCard(MembershipModel membership)
        {
            string result = string.Empty;

            // No classification gives an empty name, which GetFullSubscriptionTitle still joins,
            // so it shows up as an empty entry between commas.
            if (!membership.ClassificationId.HasValue)
            {
                return result;
            }

            if (Enum.IsDefined(typeof(MembershipClassification), membership.ClassificationId))
            {
                result = this.translator[((MembershipClassification)membership.ClassificationId.Value).GetDescription()];
            }
            else
            {
                result = this.translator[TranslationConstants.MembershipPagePlanName];
            }

            // Unlimited memberships add the memberships label after a comma, as in "name, label".
            if (membership.Unlimited)
            {
                result = result + ", " + this.translator[TranslationConstants.MembershipPageMemberships];
            }

            return result;
        }
    }
}
