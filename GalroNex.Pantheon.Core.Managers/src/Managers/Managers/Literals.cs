namespace GalroNex.Pantheon.Core.Managers.Managers
{
    internal static class Literals
    {
        public const string Comma = ",";
    }
}
