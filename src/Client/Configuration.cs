namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// Where and how one handler's calls go: the service's base path, the API key, the secret
    /// that signs each request and the name of the keyed hash. The ApiClient reads them when a call
    /// is made, so they may be set after construction.
    /// </summary>
    public class Configuration
    {
        public Configuration()
        {
            ApiClient = new ApiClient(this);
        }

        public string BasePath { get; set; }

        public string ClientApiKey { get; set; }

        public string ClientSigKey { get; set; }

        /// <summary>
        /// HMACSHA256, HMACSHA384, HMACSHA512 or HMACSHA1; HMACSHA256 when empty.
        /// </summary>
        public string Algorithm { get; set; }

        public ApiClient ApiClient { get; }
    }
}
