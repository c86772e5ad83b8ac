namespace GalroNex.Pantheon.Models.Models.Enums
{
    /// <summary>
    /// Starts at 1; Business is 2, and zero matches neither.
    /// </summary>
    public enum AddressType
    {
        Residential = 1,
        Business,
        // The mail-forwarding address picker offers the two types under these names.
        GarageAddress = Residential,
        DeliveryAndInvoice = Business
    }
}
