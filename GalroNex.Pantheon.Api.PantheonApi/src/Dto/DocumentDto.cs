/*
 * Describes one stored document: its id, owning account, centre name and number, creation time,
 * name, description and country, plus an optional ops-centre flag.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto
{
    public class DocumentDto
    {
        public string Id { get; set; }

        public string AccountId { get; set; }

        public string CentreName { get; set; }

        public int CentreNumber { get; set; }

        public DateTime DateCreated { get; set; }

        public string DocumentName { get; set; }
        
        public string Description { get; set; }
        
        public string Country { get; set; }
        
        /// <summary>
        /// Nullable, so an unknown value stays distinct from false.
        /// </summary>
        public bool? IsOpsCentre { get; set; }
    }
}
