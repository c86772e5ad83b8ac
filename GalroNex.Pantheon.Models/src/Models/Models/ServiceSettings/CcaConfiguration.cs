using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    /// <summary>
    /// This configuration is used to identify the centre that the member is located.
    /// It is pertinent when a CCA makes a call as on behalf of the member and automatically transfers the call to the correct location.
    /// </summary>
    public sealed class CcaConfiguration
    {
        /// <summary>
        /// Compared with ServicePlan exactly, so the match is case-sensitive.
        /// </summary>
        private const string PremiumServicePlanfromProductEnum = "Premium";

        /// <summary>
        /// The unique Identifier for this configuration.
        /// </summary>
        public string? Id { get; set; }

        /// <summary>
        /// <para>
        /// If the caller into the Concierge application provides this number, the Ssystem will use the call back profile associated with this ID. 
        /// </para>
        /// <para>
        /// When dialling the Concierge call handler from a client device, a <see cref="QueryStringAttachData.DdiNumber"/> can be provided as a query parameter.
        /// This will be the ID that can be used to locate the call back profile.
        /// </para>
        /// </summary>
        public string? DdiNumber { get; set; }

        public string? Greeting { get; set; }

        public string? CompanyName { get; set; }

        public string? ShortDescription { get; set; }

        public string? Website { get; set; }

        public IList<CcaContactConfiguration>? CcaContactConfigurations { get; set; }

        public int ProductTypeId { get; set; }

        /// <summary>
        /// Defaults to true when a configuration is created or deserialised without this value.
        /// </summary>
        public bool IsActiveDdiNumber { get; set; } = true;

        public string? ServiceConfigurationType { get; set; }

        /// <summary>
        /// False when the list is null or holds only one contact, which keeps at least one contact
        /// in place.
        /// </summary>
        public bool CanRemoveContacts => CcaContactConfigurations?.Count() > 1;

        /// <summary>
        /// This is the service plan described in the product enum.
        /// </summary>
        public string? ServicePlan { get; set; }

        /// <summary>
        /// False when ServicePlan is null or differs in case.
        /// </summary>
        public bool IsPremiumServicePlan => ServicePlan == PremiumServicePlanfromProductEnum;

        /// <summary>
        /// Off a zero-based index, the last contact and the first contact should be greater than zero.
        /// </summary>
        public int MaximumNumberOfContacts { get; set; }

        /// <summary>
        /// Special instructions for menu.
        /// </summary>
        public string? SpecialInstructions { get; set; }
    }
}
