namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Ids of a virtual office product's type, as the server sends them in VirtualOfficeTypeId.
    /// </summary>
    internal enum VirtualOfficeType
    {
        VirtualOffice = 1,
        GroupVirtualOffice = 2
    }
}
