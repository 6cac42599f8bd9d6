using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ApiData : Form
    {
        // Shared once, not per class instance
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// POSTs the body with no authorization and returns the response body.
        /// </summary>
        private static Task<string> DataTransferAPIAsyncNoAuth(string url, string contentType, string json)
        {
            return Send(Post(url, contentType, json));
        }

        /// <summary>
        /// POSTs the body with Basic authorization (user:password in base 64) and returns the
        /// response body.
        /// </summary>
        private static Task<string> DataTransferAPIAsyncBasicAuth(string url, string contentType, string userName, string password, string json)
        {
            HttpRequestMessage request = Post(url, contentType, json);
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)));
            return Send(request);
        }

        /// <summary>
        /// POSTs the body with a Bearer token and returns the response body.
        /// </summary>
        private static Task<string> DataTransferAPIAsyncBearerToken(string url, string contentType, string token, string json)
        {
            HttpRequestMessage request = Post(url, contentType, json);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return Send(request);
        }

        /// <summary>
        /// POSTs the body with each ticked parameter slot whose key is not blank added to the URL as
        /// a query parameter, and returns the response body.
        /// </summary>
        private static Task<string> DataTransferAPIAsync(string url, string contentType, bool param1, string key1, string value1, bool param2, string key2, string value2, bool param3, string key3, string value3, bool param4, string key4, string value4, bool param5, string key5, string value5, bool param6, string key6, string value6, string json)
        {
            string query = "";
            bool[] use = { param1, param2, param3, param4, param5, param6 };
            string[] keys = { key1, key2, key3, key4, key5, key6 };
            string[] values = { value1, value2, value3, value4, value5, value6 };
            for (int i = 0; i < use.Length; i++)
            {
                if (use[i] && !string.IsNullOrWhiteSpace(keys[i]))
                    query += "&" + Uri.EscapeDataString(keys[i]) + "=" + Uri.EscapeDataString(values[i]);
            }
            if (query.Length > 0)
                url += (url.Contains("?") ? "&" : "?") + query.Substring(1);
            return Send(Post(url, contentType, json));
        }

        /// <summary>
        /// POSTs the body with each ticked header slot whose key is not blank added as a request
        /// header, and returns the response body.
        /// </summary>
        private static Task<string> PushData_Hrone(string url, string contentType, bool header1, string key1, string value1, bool header2, string key2, string value2, bool header3, string key3, string value3, bool header4, string key4, string value4, bool header5, string key5, string value5, bool header6, string key6, string value6, string json, string punchTime, string empCode)
        {
            HttpRequestMessage request = Post(url, contentType, json);
            bool[] use = { header1, header2, header3, header4, header5, header6 };
            string[] keys = { key1, key2, key3, key4, key5, key6 };
            string[] values = { value1, value2, value3, value4, value5, value6 };
            for (int i = 0; i < use.Length; i++)
            {
                if (use[i] && !string.IsNullOrWhiteSpace(keys[i]))
                    request.Headers.TryAddWithoutValidation(keys[i], values[i]);
            }
            return Send(request);
        }

        /// <summary>
        /// A POST of the body under the media type of the form's Content Type choice.
        /// </summary>
        private static HttpRequestMessage Post(string url, string contentType, string json)
        {
            string mediaType;
            switch (contentType.Trim())
            {
                case "XML": mediaType = "application/xml"; break;
                case "Text": mediaType = "text/plain"; break;
                case "HTML": mediaType = "text/html"; break;
                case "JavaScript": mediaType = "application/javascript"; break;
                default: mediaType = "application/json"; break;
            }
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new StringContent(json, Encoding.UTF8, mediaType);
            return request;
        }

        /// <summary>
        /// The callers wait on .Result on the UI thread, so the awaits here do not come back to it.
        /// </summary>
        private static async Task<string> Send(HttpRequestMessage request)
        {
            using (request)
            using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
            {
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Plain data holder for one punch record; every field except Id is kept as text, so dates
        /// and device ids arrive unparsed.
        /// </summary>
        public class Employee
        {
            public int Id { get; set; }
            public string EmployeeCode { get; set; }
            public string EnrollmentId { get; set; }
            /// <summary>
            /// Stored as a string, so any date format or ordering is up to whoever fills and reads
            /// it.
            /// </summary>
            public string PunchDateAndTime { get; set; }
            public string DevicesId { get; set; }
            public string SystemDate { get; set; }
        }
    }
}
