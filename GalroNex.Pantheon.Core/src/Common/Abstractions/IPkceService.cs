/*
 * Creates PKCE data, optionally saved, and fetches saved PKCE data by its state value.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Common;
    using System.Threading.Tasks;

    public interface IPkceService
    {
        Task<Pkce> CreatePkceData(bool savePkce=true);
        Task<Pkce> GetPkceByState(string state);
    }
}
