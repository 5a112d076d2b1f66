/*
 * Implements the login and QR calls by posting each request as UTF-8 JSON to a path appended to
 * the constructor's base URL and reading the reply. Each call creates and disposes its own
 * HttpClient, and a non-success status yields null rather than an exception.
 */
using Evently.Models.RequestToServer;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;


namespace Evently.Services { 
    public class LoginService(string baseUrl = "https://events.example") : ILoginService
{
       
        public async Task<LoginResponse> Authentificate(LoginRequest loginRequest)
        {
            // There is no try/catch here, unlike the QR calls, so network and JSON errors reach
            // the caller.
            using (var client = new HttpClient())
            {
                // Newtonsoft writes the property names as declared, giving a body like
                // {"UserName":...,"Password":...}.
                var loginSerialized = JsonConvert.SerializeObject(loginRequest);
                var response = await client.PostAsync(
                    baseUrl + "/api/User/Authenticate",
                    new StringContent(loginSerialized, Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<LoginResponse>(json);
                }
                return null; // Handle unsuccessful requests 
            }
        }

        public async Task<QrResponse> GetQR(QrRequest qrRequest)
        {
            using (var client = new HttpClient())
            {
                try
                {
                    var jsonContent = new StringContent(JsonConvert.SerializeObject(qrRequest), Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(
                    baseUrl + "/api/qr/sendqr"
                    , jsonContent);
                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        // JSON fields the body lacks keep their default values under Newtonsoft's
                        // default settings.
                        return JsonConvert.DeserializeObject<QrResponse>(json);
                    }
                    return null;
                }
                catch (Exception)
                {
                    // Connection failures and malformed JSON also become null, so the caller
                    // cannot tell them from a rejected status.
                    return null;
                }
            }
        }

        public async Task<string> InOut(QrRequest qrRequest)
        {
            using (var client = new HttpClient())
            {
                try
                {
                    var jsonContent = new StringContent(JsonConvert.SerializeObject(qrRequest), Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(
                        baseUrl + "/api/qr/InOut",
                        jsonContent);
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is returned as raw text without deserialization.
                        return await response.Content.ReadAsStringAsync();
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
