using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Key-value strings kept in the phone's secure storage.
    /// </summary>
    public interface ISecureDataStorage
    {
        Task<string> Get(string key);

        bool Remove(string key);

        void RemoveAll();

        Task Set(string key, string value);
    }
}
