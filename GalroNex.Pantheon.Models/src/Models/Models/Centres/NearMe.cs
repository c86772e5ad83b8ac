namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>Suggested centre base model.</summary>
    public sealed class NearMe : CentreSuggestion
    {
    }
}
