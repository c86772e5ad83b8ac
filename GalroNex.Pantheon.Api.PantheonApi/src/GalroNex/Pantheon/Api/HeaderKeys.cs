namespace GalroNex.Pantheon.Api
{
    public static class HeaderKeys
    {
        public const string UserAgentKey = "User-Agent";
    }
}
