/*
 * Sends JSON requests to an HTTP service over an injected HttpClient and turns failed responses
 * into exceptions. Each request body is the serialized parameter object sent as UTF-8 JSON.
 * Non-generic calls only check the status, while generic calls deserialize the response body into
 * the requested type. A failure status is logged, converted into an exception and thrown. One
 * status code agreed with the service becomes a dedicated missing-login exception, logged as a
 * warning.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Model.Interfaces;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Repositories
{
    public class PlacetelServiceRepository : IPlacetelServiceRepository
    {
        private readonly IApplicationContext _applicationContext;
        private readonly HttpClient _httpClient;

        public PlacetelServiceRepository(IApplicationContext applicationContext, HttpClient httpClient)
        {
            _applicationContext = applicationContext;
            _httpClient = httpClient;
            // HttpClient throws if Timeout is changed after its first request, so the injected
            // client must be unused when this constructor runs.
            _httpClient.Timeout = System.TimeSpan.FromMinutes(10);
        }

        /// <summary>
        /// The response body is read only on failure, to go into the exception and the log.
        /// </summary>
        public async Task RequestServicePutAsync(string url, object serviceParameter)
        {
            var requestContent = CreateRequestContent(serviceParameter);
            var response = await _httpClient.PutAsync(url, requestContent);

            if (response.IsSuccessStatusCode)
            {
                return;
            }

            throw LogAndCreateErrors((int)response.StatusCode, await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The body is deserialized only on a success status; otherwise it is logged and thrown as
        /// an exception.
        /// </summary>
        public async Task<TResult> RequestServicePutAsync<TResult>(string url, object serviceParameter)
        {
            var requestContent = CreateRequestContent(serviceParameter);
            var response = await _httpClient.PutAsync(url, requestContent);
            return await DeserializeResponseAsync<TResult>(response);
        }

        public async Task RequestServicePostAsync(string url, object serviceParameter)
        {
            var requestContent = CreateRequestContent(serviceParameter);
            var response = await _httpClient.PostAsync(url, requestContent);

            if (response.IsSuccessStatusCode)
            {
                return;
            }

            throw LogAndCreateErrors((int)response.StatusCode, await response.Content.ReadAsStringAsync());
        }

        public async Task<TResult> RequestServicePostAsync<TResult>(string url, object serviceParameter)
        {
            var requestContent = CreateRequestContent(serviceParameter);
            var response = await _httpClient.PostAsync(url, requestContent);
            return await DeserializeResponseAsync<TResult>(response);
        }

        private StringContent CreateRequestContent(object parameter)
        {
            return new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
        }


        /// <summary>
        /// The body is read before the status check so that the error path can also log and return
        /// it.
        /// </summary>
        private async Task<TResponse> DeserializeResponseAsync<TResponse>(HttpResponseMessage response)
        {
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<TResponse>(content);
            }

            throw LogAndCreateErrors((int)response.StatusCode, content);
        }

        /// <summary>
        /// Builds the exception and does not throw it; each caller throws the return value. The
        /// missing-login status gives a MissingPlacetelLoginException logged as a warning. Every
        /// other status is logged as an error with its code and body.
        /// </summary>
        private PlacetelApiException LogAndCreateErrors(int statusCode, string content)
        {
            if (statusCode == ClientServerAgreements.MissingPlacetelLoginStatusCode)
            {
                _applicationContext.Logger.Warn("202203090802: Placetel Login fehlt: " + content);
                return new MissingPlacetelLoginException(content);
            }

            var errorMessage = $"202008131425 Anfrage an Service fehlgeschlagen, Fehlercode '{statusCode}', Fehlermeldung: {content}";
            _applicationContext.Logger.Error(errorMessage);
            return new PlacetelApiException(errorMessage);
        }
    }
}
