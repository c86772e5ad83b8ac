namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    /// <summary>
    /// Centre field names the search requests sort by.
    /// </summary>
    public static class CentreFields
    {
        public const string Name = nameof(Name);
    }
}
