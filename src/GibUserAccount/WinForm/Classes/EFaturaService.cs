/*
 * Queries the e-invoice application endpoint for a given vknTckn value and returns the decoded
 * result. One static HttpClient, built once in the static constructor with fixed browser-style
 * headers, serves every call. ApplicationQueryAsync posts the value as JSON and decodes the outer
 * EFaturaResponse. When its Status is "1", it decodes the Result string a second time into
 * EFaturaResult. Every failure path (HTTP error, any other status, or an exception) writes to the
 * console and returns null, so callers must check for null.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GibUserAccount.WinForm.Classes
{
    public static class EFaturaService
    {
        /// <summary>
        /// One instance for the class's lifetime; headers added in SetupHttpClient go on every
        /// request it sends.
        /// </summary>
        private static readonly HttpClient _httpClient;

        static EFaturaService()
        {
            _httpClient = new HttpClient();
            // Must run after the client exists and before any request, since this is the only
            // place headers are added.
            SetupHttpClient();
        }

        private static void SetupHttpClient()
        {
            // These headers mirror a browser request from the application site itself: Origin and
            // Referer name that site, and the Sec-Fetch values mark a same-origin call.
            _httpClient.DefaultRequestHeaders.Add("Accept", "application/json, text/plain, */*");
            _httpClient.DefaultRequestHeaders.Add("Accept-Language", "tr-TR,tr;q=0.9,en-US;q=0.8,en;q=0.7");
            _httpClient.DefaultRequestHeaders.Add("Connection", "keep-alive");
            _httpClient.DefaultRequestHeaders.Add("Origin", "https://ebelgebasvuru.gib.gov.tr");
            _httpClient.DefaultRequestHeaders.Add("Referer", "https://ebelgebasvuru.gib.gov.tr/e-fatura");
            _httpClient.DefaultRequestHeaders.Add("Sec-Fetch-Dest", "empty");
            _httpClient.DefaultRequestHeaders.Add("Sec-Fetch-Mode", "cors");
            _httpClient.DefaultRequestHeaders.Add("Sec-Fetch-Site", "same-origin");
            _httpClient.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_15_7) AppleWebKit/605.1.15 (KHTML, like Gecko) Version/16.0 Safari/605.1.15");
            _httpClient.DefaultRequestHeaders.Add("Cookie", "COOKIE_PLACEHOLDER");
        }

        public static async Task<EFaturaResult> ApplicationQueryAsync(string vknTckn)
        {
            try
            {
                // An EFaturaBasvuruUrl app setting overrides the built-in endpoint; a missing key
                // yields null and falls back to the literal.
                var url = ConfigurationManager.AppSettings["EFaturaBasvuruUrl"] ?? "https://ebelgebasvuru.gib.gov.tr/api/v1/efaturabasvuru/basvuruSorgula";

                // The body is a single JSON field, e.g. {"value":"1234567890"} when vknTckn is
                // "1234567890".
                var requestBody = new
                {
                    value = vknTckn
                };


                var jsonContent = JsonConvert.SerializeObject(requestBody);
                var content = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                var response = await _httpClient.PostAsync(url, content);
                // Read before the status check so the body can also be logged on HTTP errors.
                var responseContent = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Request successful!");

                    // İlk deserialization - ana response
                    var mainResponse = JsonConvert.DeserializeObject<EFaturaResponse>(responseContent);

                    // Compared as a string: only exactly "1" is success, and anything else,
                    // including null, goes to the API error branch. If the body itself
                    // deserializes to null, the resulting exception is caught below.
                    if (mainResponse.Status == "1")
                    {
                        // İkinci deserialization - result alanı
                        var result = JsonConvert.DeserializeObject<EFaturaResult>(mainResponse.Result);

                        Console.WriteLine($"Main Message: {mainResponse.Message}");
                        Console.WriteLine($"Detail Message: {result.MSG}");
                        Console.WriteLine($"Application Status: {GetStatusDescription(result.STATUS)}");
                        Console.WriteLine($"Application Type: {GetApplicationTypeDescription(result.BasvuruTipi)}");
                        Console.WriteLine($"Success: {(result.SUCCESS ? "Yes" : "No")}");

                        return result;
                    }
                    else
                    {
                        Console.WriteLine($"API Error: {mainResponse.Message}");
                        return null;
                    }
                }
                else
                {
                    Console.WriteLine($"HTTP Error: {response.StatusCode}");
                    Console.WriteLine($"Response: {responseContent}");
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, whether from the network, JSON parsing or a null
                // object. It is reported as null, the same as the other failures.
                Console.WriteLine($"Error occurred: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Only "4" has a label; any other code, e.g. "2", becomes "Status Code: 2".
        /// </summary>
        private static string GetStatusDescription(string status)
        {
            switch (status)
            {
                case "4":
                    return "Active User";
                default:
                    return $"Status Code: {status}";
            }
        }

        /// <summary>
        /// Only type 2 has a label; e.g. 5 becomes "Application Type: 5".
        /// </summary>
        private static string GetApplicationTypeDescription(int tip)
        {
            switch (tip)
            {
                case 2:
                    return "e-Invoice";
                default:
                    return $"Application Type: {tip}";
            }
        }
    }
}
