/*
 * Reaches the back-end services in two ways: a JSON POST helper built on the ApiUrl setting, and
 * SOAP channels for the IIntegration contract built on GibServisUrl. HttpPostRequest folds every
 * outcome into a DataResult, so callers branch on status rather than catch exceptions. Both
 * channel builders set unlimited message sizes and MTOM encoding. GetGibClient picks an HTTPS or
 * HTTP binding from the URL text, while GetLocalGibClient reconfigures an IntegrationClient
 * endpoint.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.GibService;
using Newtonsoft.Json;

namespace GibUserAccount.WinForm.Tools
{
    public static class HttpClientTool
    {
        /// <summary>
        /// One HttpClient serves every call for the life of the process, so its
        /// DefaultRequestHeaders apply to all requests; Authorization is cleared before each post.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        public static async Task<DataResult<TData>> HttpPostRequest<TData>(string endpoint, string body = null)
        {
            try
            {
                // The endpoint is joined to ApiUrl by plain string concatenation, so a base ending
                // in /api/ plus FirmaHizmet/KullaniciAcmaSign yields
                // /api/FirmaHizmet/KullaniciAcmaSign. Without the setting, the Uri is relative and
                // its constructor throws into the catch.
                var uri = new Uri(ConfigurationManager.AppSettings["ApiUrl"] + endpoint);
                httpClient.DefaultRequestHeaders.Authorization = null;
                var requestContent = new StringContent(body ?? "{}", Encoding.UTF8, "application/json");
                HttpResponseMessage response = await httpClient.PostAsync(uri, requestContent);
                string result = response.Content.ReadAsStringAsync().Result;
                // Only status 500 becomes a failure, with the raw body as its message; every other
                // status is deserialized into TData with status true, and a body that is not JSON
                // throws into the catch.
                if (response.StatusCode == HttpStatusCode.InternalServerError)
                    return new DataResult<TData> { message = result, status = false };
                else
                    return new DataResult<TData>
                    {
                        data = JsonConvert.DeserializeObject<TData>(result),
                        status = true
                    };
            }
            catch (Exception ex)
            {
                // The inner exception text is added because HttpClient wraps transport errors;
                // with no inner exception, only a trailing space is appended.
                return new DataResult<TData> { message = ex.Message + " " + ex.InnerException?.Message, status = false };
            }
        }
        /// <summary>
        /// GİB Client Details
        /// </summary>
        public static IIntegration GetGibClient()
        {
            var addresUrl = new Uri(ConfigurationManager.AppSettings["GibServisUrl"]);
            if (addresUrl.ToString().Contains("https"))
            {
                var binding = new BasicHttpsBinding();
                // Int32.MaxValue lifts WCF's 65,536-byte default so large MTOM messages are
                // accepted. In buffered mode MaxBufferSize must equal MaxReceivedMessageSize.
                binding.MaxBufferPoolSize = Int32.MaxValue;
                binding.MaxBufferSize = Int32.MaxValue;
                binding.MaxReceivedMessageSize = Int32.MaxValue;
                binding.MessageEncoding = WSMessageEncoding.Mtom;
                // WCF writes address headers into the SOAP header of every message sent to this
                // endpoint, here as an element named Content-Type in the empty namespace.
                var myHeader = AddressHeader.CreateAddressHeader("Content-Type", "", "application/soap+xml;charset=UTF-8;");
                AddressHeader[] addressHeaders = new AddressHeader[] { myHeader };
                var endpoint = new EndpointAddress(addresUrl, addressHeaders);
                var factory = new ChannelFactory<IIntegration>(binding, endpoint);
                return factory.CreateChannel();
            }
            else
            {
                var binding = new BasicHttpBinding();
                binding.MaxBufferPoolSize = Int32.MaxValue;
                binding.MaxBufferSize = Int32.MaxValue;
                binding.MaxReceivedMessageSize = Int32.MaxValue;
                binding.MessageEncoding = WSMessageEncoding.Mtom;
                var myHeader = AddressHeader.CreateAddressHeader("Content-Type", "", "application/soap+xml;charset=UTF-8;");
                AddressHeader[] addressHeaders = new AddressHeader[] { myHeader };
                var endpoint = new EndpointAddress(addresUrl, addressHeaders);
                var factory = new ChannelFactory<IIntegration>(binding, endpoint);
                return factory.CreateChannel();
            }
        }

        public static IIntegration GetLocalGibClient()
        {
            IntegrationClient integrationClient = new IntegrationClient();
            // Address and binding are replaced before CreateChannel, which opens the factory and
            // fixes its settings.
            integrationClient.Endpoint.Address = new EndpointAddress(ConfigurationManager.AppSettings["GibServisUrl"]);
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.MessageEncoding = WSMessageEncoding.Mtom;
            integrationClient.Endpoint.Binding = binding;
            return integrationClient.ChannelFactory.CreateChannel();
        }
    }
}
