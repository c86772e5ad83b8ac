namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    public sealed class ConfigurableService
    {
        public string? Name { get; set; }

        public ConfigurableServiceType ConfigurableServiceType { get; set; }

        /// <summary>
        /// Null when the service has no count to show.
        /// </summary>
        public double? Count { get; set; }

        public string? Description { get; set; }

        /// <summary>
        /// Only call answering (CCA) and mail forwarding (MFA) services can be managed. Any other
        /// type returns false.
        /// </summary>
        public bool CanManage => ConfigurableServiceType is ConfigurableServiceType.CCA or ConfigurableServiceType.MFA;

        public int CentreNumber { get; set; }

        public string? CentreName { get; set; }
    }
}
