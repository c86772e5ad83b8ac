/*
 * Holds one offer entry as six plain get/set values: the Url, Name and Description strings, an
 * Order number, and Category and Offer of types declared elsewhere. Nothing validates or relates
 * them. A new instance has null strings, Order 0, and the default value of the Category and Offer
 * types.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public sealed class PartnerOffer
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string url;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BenefitCategory category;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PartnerOffers offer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int order;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string description;


        #endregion

        #region Public Properties
        public string Url
        {
            get => url;
            set => url = value;
        }

        public BenefitCategory Category
        {
            get => category;
            set => category = value;
        }

        public PartnerOffers Offer
        {
            get => offer;
            set => offer = value;
        }

        /// <summary>
        /// Order is only stored here: nothing in this class compares or sorts by it, and duplicate
        /// or negative values are kept as given.
        /// </summary>
        public int Order
        {
            get => order;
            set => order = value;
        }


        public string Name
        {
            get => name;
            set => name = value;
        }

        public string Description
        {
            get => description;
            set => description = value;
        }
        #endregion
    }
}
