namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    /// <summary>
    /// Renewal status names that mark the end of a hot desk or a central agreement; a product's
    /// RenewalInfo.InventorySaleRenewalStatusName is compared against them.
    /// </summary>
    public sealed class TermConfigurationTypeDto
    {
        public string HotDesksStatusEnd { get; set; }
        public string CentralStatusEnd { get; set; }
    }
}
