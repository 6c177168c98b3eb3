/*
 * Contract for asynchronous PUT and POST requests to a URL with a parameter object. Each verb has
 * a form that returns no value and a generic form that yields a TResult.
 */
namespace Renbetec.GardatraPlacetel.Model.Interfaces
{
    using System.Threading.Tasks;

    public interface IPlacetelServiceRepository
    {
        Task RequestServicePutAsync(string url, object serviceParameter);

        Task<TResult> RequestServicePutAsync<TResult>(string url, object serviceParameter);

        Task RequestServicePostAsync(string url, object serviceParameter);

        Task<TResult> RequestServicePostAsync<TResult>(string url, object serviceParameter);
    }
}
