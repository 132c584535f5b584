using System;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers {
        /// <summary>
        /// Per-call context holding the credentials, tracing values and requestor data that
        /// WithContext applies to a request.
        /// </summary>
        [DataContract] public class InvocationContext
        {
    /// <summary>
    /// A user provided string to send in order to categorize requests by merchant. See [Additional Info](#tabs-for-additional-info)
    /// </summary>
    [DataMember(Name="client_key")]
    public string ClientKey;
    /// <summary>
    /// Product identifier.
    /// </summary>
    [DataMember(Name="product")]
    public string Product;
    /// <summary>
    /// A user provided string to send in order to track requests. See [Additional Info](#tabs-for-additional-info)
    /// </summary>
    [DataMember(Name="trace_id")]
    public string traceId;
    /// <summary>
    /// This header is intended for testing purposes. Some of these are: * X-OPAY-ERRORS * * Format * * code;text-shortcode-out * * Example * * 2222;APPCODE2222;EMBEDDED_ACH_CODE2222,4444;APPCODE4444;EMBEDDED_ACH_CODE4444
    /// </summary>
    [DataMember(Name="X-OPAY-Headers")]
    public string XOPAYHeaders;
    /// <summary>
    /// Requestor Type: - `on-behalf-of-user, `on-behalf-of-partner`, `service-account`. The following values are inferred: - `system`: if the X-OPAY-SYSTEM header is true. - `admin`: if the client&#39;s ApiKey is the master api key. - `service`: if the client&#39;s ApiKey has the ROLE: service. - `user`: if the URL `versions/.../payments/` - `bill-pay-consumer`: if the URL `versions/.../bill-pay/`  - `group`: if the client&#39;s ApiKey is a group ApiKey (specifies allowed_clients) and the URL is not a `payments` or `bill-pay` URL. - `partner`: none of the above. - `user`:  if the URL is ...
    /// </summary>
    [DataMember(Name="requestor_type")]
    public string RequestorType;
    /// <summary>
    /// The idempotent request key returned by the system can be used as idempotent request key in a later request. The duration for an idempotent request key is 24 hours. Some of these are: * X-OPAY-ERRORS * * Format * * code;text-shortcode-out * * Example * * 2222;APPCODE2222;EMBEDDED_ACH_CODE2222,4444;APPCODE4444;EMBEDDED_ACH_CODE4444
    /// </summary>
    [DataMember(Name="idempotent_request_key")]
    public string IdempotentRequestKey;
    /// <summary>
    /// Unique identifier of the request, sent back as a response header. JSON Format, separated by comma: \&quot;X-OPAY-Headers\&quot;: \&quot;2222;APPCODE2222;EMBEDDED_ACH_CODE2222,4444;APPCODE4444;EMBEDDED_ACH_CODE4444\&quot;
    /// </summary>
    [DataMember(Name="request_uuid")]
    public string RequestUuid;
    /// <summary>
    /// The access channel of the authenticated requestor.
    /// </summary>
    [DataMember(Name="channel")]
    public string Channel;
    /// <summary>
    /// A comma separated list of codes to invoke.
    /// </summary>
    [DataMember(Name="response_codes")]
    public string ResponseCodes;
    /// <summary>
    /// A comma separated list of error descriptions that will be paired with the codes in the X-OPAY-ERRORS header.
    /// </summary>
    [DataMember(Name="response_text")]
    public string ResponseText;
    /// <summary>
    /// The entity that initiated the API request.
    /// </summary>
    [DataMember(Name="requestor")]
    public string Requestor;
    /// <summary>
    /// The date and time of the request.
    /// </summary>
    [DataMember(Name="timestamp")]
    public string Timestamp;
    /// <summary>
    /// Api secret
    /// </summary>
    [DataMember(Name="secret")]
    public string secret;
    /// <summary>
    /// Api key
    /// </summary>
    [DataMember(Name="api_key")]
    public string apiKey;
    /// <summary>
    /// Deprecated. Auth scheme
    /// </summary>
    [DataMember(Name="auth_scheme")]
    public string authScheme;
        // Default Constructor
        public InvocationContext() {
        }

        /// <summary>
        /// Only this constructor sets Product; the parameterless one leaves it null. All arguments
        /// are optional, so leaving one out stores null.
        /// </summary>
        public InvocationContext(
            string secret = null,
            string idempotentRequestKey = null,
            string xOPAYHeaders = null,
            string apiKey = null,
            string authScheme = null,
            string traceId = null
            ) {
                // The product name is set to a fixed value here; SetProduct can change it later.
                Product = "landefen_payments";
                // The parameters share names with the fields, so "this." is needed; without it the
                // assignment would go back to the parameter itself.
                this.secret = secret;
                IdempotentRequestKey = idempotentRequestKey;
                XOPAYHeaders = xOPAYHeaders;
                this.apiKey = apiKey;
                this.authScheme = authScheme;
                this.traceId = traceId;
        }
        // getters

        public string GetClientKey() {
            return ClientKey;
        }
        
        public string GetProduct() {
            return Product;
        }
        
        public string GetTraceId() {
            return traceId;
        }
        
        public string GetXOPAYHeaders() {
            return XOPAYHeaders;
        }

        public string GetRequestorType() {
            return RequestorType;
        }
        
        public string GetIdempotentRequestKey() {
            return IdempotentRequestKey;
        }
        
        public string GetRequestUuid() {
            return RequestUuid;
        }
        
        public string GetChannel() {
            return Channel;
        }
        
        public string GetResponseCodes() {
            return ResponseCodes;
        }
        
        public string GetResponseText() {
            return ResponseText;
        }
        
        public string GetRequestor() {
            return Requestor;
        }
        
        public string GetTimestamp() {
            return Timestamp;
        }
        
        /// <summary>
        /// Returns the stored secret as it is, with no masking.
        /// </summary>
        public string GetSecret() {
            return secret;
        }
        
        public string GetApiKey() {
            return apiKey;
        }
        
        public string GetAuthScheme() {
            return authScheme;
        }

        // setters

        public void SetClientKey(string clientKey) {
            ClientKey = clientKey;
        }

        public void SetProduct(string product) {
            Product = product;
        }

        public void SetTraceId(string traceId) {
            this.traceId = traceId;
        }

        public void SetXOPAYHeaders(string xOPAYHeaders) {
            XOPAYHeaders = xOPAYHeaders;
        }

        public void SetRequestorType(string requestorType) {
            RequestorType = requestorType;
        }

        public void SetIdempotentRequestKey(string idempotentRequestKey) {
            IdempotentRequestKey = idempotentRequestKey;
        }

        public void SetRequestUuid(string requestUuid) {
            RequestUuid = requestUuid;
        }

        public void SetChannel(string channel) {
            Channel = channel;
        }

        public void SetResponseCodes(string responseCodes) {
            ResponseCodes = responseCodes;
        }

        public void SetResponseText(string responseText) {
            ResponseText = responseText;
        }

        public void SetRequestor(string requestor) {
            Requestor = requestor;
        }

        public void SetTimestamp(string timestamp) {
            Timestamp = timestamp;
        }

        public void SetSecret(string secret) {
            this.secret = secret;
        }

        public void SetApiKey(string apiKey) {
            this.apiKey = apiKey;
        }

        public void SetAuthScheme(string authScheme) {
            this.authScheme = authScheme;
        }
        
        }
}
