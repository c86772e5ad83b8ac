/*
 * Holds one document's listing data: account id, centre number and name, creation date, country,
 * an ops-centre flag, and name and description text.
 */
using System;

namespace GalroNex.Pantheon.Core.Domain.Models.Documents
{
    public class DocumentModel
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public DateTime DateCreated { get; set; }
        public string DocumentName { get; set; }
        public string Description { get; set; }
        public string Country { get; set; }
        public bool IsOpsCentre { get; set; }
        /// <summary>
        /// Falls back to DocumentName when Description is null or empty, so a blank description
        /// never becomes the title.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                return string.IsNullOrEmpty(Description) ? DocumentName : Description;
            }
        }
    }
}
