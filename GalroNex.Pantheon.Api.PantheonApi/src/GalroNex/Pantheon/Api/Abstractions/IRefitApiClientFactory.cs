/*
 * Creates a client instance of any requested type T.
 */
namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface IRefitApiClientFactory
    {
        T CreateApiClient<T>();
    }
}
