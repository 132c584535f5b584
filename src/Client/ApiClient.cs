using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Landefen.PaymentsApi.Client.Wrappers;
using Newtonsoft.Json;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// Sends the Api classes' requests over HTTP and reads their answers, with the base path, keys
    /// and algorithm of its configuration as they are when the call is made. Also the JSON
    /// serializer that the handlers use to copy wrappers to models and back.
    /// </summary>
    public class ApiClient
    {
        private static readonly RestClient RestClient = new RestClient();

        // Dates stay the strings they are: the wrappers and models hold them as strings.
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None
        };

        private readonly Configuration configuration;

        public ApiClient(Configuration configuration)
        {
            this.configuration = configuration;
        }

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj, SerializerSettings);
        }

        public object DeserializeString(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type, SerializerSettings);
        }

        /// <summary>
        /// An InvocationContext filled from an answer's headers, matched by its DataMember names.
        /// </summary>
        public InvocationContext WrapHeaders(IDictionary<string, string> headers)
        {
            return (InvocationContext)DeserializeString(Serialize(headers), typeof(InvocationContext));
        }

        /// <summary>
        /// The request headers that carry the invocation context, under InvocationContext's
        /// DataMember names.
        /// </summary>
        public static Dictionary<string, string> ContextHeaders(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string xOPAYHeaders, string traceId)
        {
            return new Dictionary<string, string>
            {
                { "channel", channel },
                { "client_key", clientKey },
                { "product", product },
                { "timestamp", timestamp },
                { "idempotent_request_key", idempotentRequestKey },
                { "requestor_type", requestorType },
                { "requestor", requestor },
                { "X-OPAY-Headers", xOPAYHeaders },
                { "trace_id", traceId }
            };
        }

        /// <summary>
        /// Sends one signed request to BasePath + path. A parameter named in the path as {NAME} is
        /// put there, the others go to the query (a list as the parameter repeated); null values
        /// and headers are left out. Throws ApiException for a status of 400 or more, or with
        /// status 0 when no answer came.
        /// </summary>
        public ApiResponse<T> CallApi<T>(Method method, string path, object body,
            Dictionary<string, string> headers, params (string Name, object Value)[] parameters)
        {
            var query = new List<(string, string)>();
            foreach (var (name, value) in parameters)
            {
                if (path.Contains("{" + name + "}"))
                    path = path.Replace("{" + name + "}", Uri.EscapeDataString((string)value));
                else if (value is IEnumerable<string> values && !(value is string))
                    query.AddRange(values.Select(v => (name, v)));
                else if (value != null)
                    query.Add((name, (string)value));
            }

            var request = new RestRequest(configuration.BasePath.TrimEnd('/') + path, method);
            foreach (var (name, value) in query)
                request.AddQueryParameter(name, value);
            foreach (var header in headers.Where(h => h.Value != null))
                request.AddHeader(header.Key, header.Value);
            string json = body == null ? "" : Serialize(body);
            if (body != null)
                request.AddStringBody(json, ContentType.Json);

            string algorithm = string.IsNullOrEmpty(configuration.Algorithm) ? "HMACSHA256" : configuration.Algorithm;
            headers.TryGetValue("timestamp", out string timestamp);
            string message = method.ToString().ToUpperInvariant() + "\n" + RestClient.BuildUri(request).PathAndQuery
                + "\n" + timestamp + "\n" + json;
            byte[] signature = CryptographicOperations.HmacData(new HashAlgorithmName(algorithm.Replace("HMAC", "")),
                Encoding.UTF8.GetBytes(configuration.ClientSigKey), Encoding.UTF8.GetBytes(message));
            request.AddHeader("Authorization",
                algorithm + " " + configuration.ClientApiKey + ":" + Convert.ToBase64String(signature));

            RestResponse response = RestClient.Execute(request);
            int status = (int)response.StatusCode;
            var answerHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var header in (response.Headers ?? new List<HeaderParameter>()).Concat(response.ContentHeaders ?? new List<HeaderParameter>()))
                answerHeaders[header.Name] = header.Value?.ToString();

            if (status == 0)
                throw new ApiException(0, "No answer from " + request.Resource + ": " + response.ErrorMessage);
            if (status >= 400)
                throw new ApiException(status, "Error calling " + path + ": " + status + " " + response.Content,
                    response.Content, answerHeaders);
            T data = string.IsNullOrEmpty(response.Content) ? default(T) : (T)DeserializeString(response.Content, typeof(T));
            return new ApiResponse<T>(status, answerHeaders, data);
        }
    }
}
