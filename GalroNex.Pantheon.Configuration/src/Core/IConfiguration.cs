namespace GalroNex.Pantheon.Configuration.Core {
    public interface IConfiguration {
        string GetString(string key);
    }
}
