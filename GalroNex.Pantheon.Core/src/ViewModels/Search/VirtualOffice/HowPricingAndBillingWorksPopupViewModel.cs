/*
 * Builds the text of a popup that explains pricing and billing as two lists of titled sections,
 * with every string looked up through Translator. The constructor fills both lists, and the
 * read-only properties hand those same lists to the view. Each section holds one paragraph group
 * with two translated paragraphs, so the text is fixed when the view model is constructed.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.Policies;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class HowPricingAndBillingWorksPopupViewModel : BasePopupViewModel
    {
        private List<PolicyDetails> _pricingDetails;
        private List<PolicyDetails> _billingsDetails;

        /// <summary>
        /// The base constructor runs first, so Translator can be used by the helpers here. The two
        /// calls write separate fields, so their order does not matter.
        /// </summary>
        public HowPricingAndBillingWorksPopupViewModel(IBaseService baseService) : base(baseService)
        {
            AssignPricingDetails();
            AssignBillingsDetails();
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy. List&lt;T&gt; raises no
        /// collection-change events, so items added after binding would not update the view.
        /// </summary>
        public List<PolicyDetails> PricingDetails => _pricingDetails;

        public List<PolicyDetails> BillingsDetails => _billingsDetails;

        private void AssignPricingDetails()
        {
            // A new list is assigned before adding, so calling this again would replace the
            // entries rather than duplicate them.
            _pricingDetails = new List<PolicyDetails>();
            // First pricing section: the general explanation, with two paragraphs kept in list
            // order.
            _pricingDetails.Add(new PolicyDetails
            {
                Title = Translator[TranslationConstants.PricingWorksHowPricingWorks],
                Paragraphs = new List<PolicyParagraph>
                {
                    new PolicyParagraph
                    {
                        Values = new List<Paragraph>
                        {
                            new Paragraph {Text = Translator[TranslationConstants.PricingWorksHowPricingWorksParagraph1],},
                            new Paragraph{  Text = Translator[TranslationConstants.PricingWorksHowPricingWorksParagraph2],}
                        }
                    }
                }
            });

            // Second pricing section, with the same shape but different translation keys.
            _pricingDetails.Add(new PolicyDetails
            {
                Title = Translator[TranslationConstants.PricingWorksHowPricingWorksVirtualOffice],
                Paragraphs = new List<PolicyParagraph>
                {
                    new PolicyParagraph
                    {
                        Values = new List<Paragraph>
                        {
                            new Paragraph{  Text = Translator[TranslationConstants.PricingWorksHowPricingWorksVirtualOfficeParagraph1],},
                            new Paragraph {Text = Translator[TranslationConstants.PricingWorksHowPricingWorksVirtualOfficeParagraph2],}
                        }
                    }
                }
            });
        }

        private void AssignBillingsDetails()
        {
            // The billing list is built the same way as the pricing list.
            _billingsDetails = new List<PolicyDetails>();
            _billingsDetails.Add(new PolicyDetails
            {
                Title = Translator[TranslationConstants.PricingWorksHowBillingWorks],
                Paragraphs = new List<PolicyParagraph>
                {
                    new PolicyParagraph
                    {
                        Values = new List<Paragraph>
                        {
                            new Paragraph {Text = Translator[TranslationConstants.PricingWorksHowBillingWorksParagraph1],},
                            new Paragraph{  Text = Translator[TranslationConstants.PricingWorksHowBillingWorksParagraph2],}
                        }
                    }
                }
            });

            // Second billing section, with the same one-group, two-paragraph layout.
            _billingsDetails.Add(new PolicyDetails
            {
                Title = Translator[TranslationConstants.PricingWorksHowBillingWorksQuarterly],
                Paragraphs = new List<PolicyParagraph>
                {
                    new PolicyParagraph
                    {
                        Values = new List<Paragraph>
                        {
                            new Paragraph{  Text = Translator[TranslationConstants.PricingWorksHowBillingWorksQuarterlyParagraph1],},
                            new Paragraph {Text = Translator[TranslationConstants.PricingWorksHowBillingWorksQuarterlyParagraph2],}
                        }
                    }
                }
            });
        }
    }
}
