using System;

namespace GalroNex.Pantheon.Models.Models.Documents
{
    /// <summary>
    /// Represents a document
    /// </summary>
    public sealed class DocumentModel
    {
        /// <summary>
        /// Gets or sets the ID of the document
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the ID of the account that the document is associated with 
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Gets or sets the centre number of the document
        /// </summary>
        public int CentreNumber { get; set; }

        /// <summary>
        /// Gets or sets the name of the centre that is associated with the document 
        /// </summary>
        public string CentreName { get; set; }

        /// <summary>
        /// Gets or sets the date of the creation of the document 
        /// </summary>
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Gets or sets the name of the document
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Gets or sets the description of the document content
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets the user-friedly document title to be displayed in the list
        /// </summary>
        public string DocumentTitle 
        { 
            get
            {
                // Falls back to DocumentName only when Description is null or empty, so a
                // description of only spaces still wins and shows as a blank title.
                return string.IsNullOrEmpty(Description) ? DocumentName : Description;
            }
        }

        /// <summary>
        /// Gets or sets the country the document relates to 
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the document is from/for OPS centre
        /// </summary>
        public bool IsOpsCentre { get; set; }
    }
}
