namespace GalroNex.Pantheon.Core.Domain.Models.Centres;

/// <summary>
/// A Minumal Centre, with least amount of information.
/// </summary>
public class CentreBase
{
    public int CentreNumber { get; set; }

    public string Name { get; set; }
}
