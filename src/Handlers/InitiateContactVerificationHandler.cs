/*
 * Starts verification of a customer contact through the payments API. Process builds a
 * Configuration from the CustomerContact's context and endpoint, and PopulateBody converts the
 * contact into an InitiateContactVerificationRequest. Both go to
 * CustomerApi.InitiateContactVerification. The response is typed as object and its body is not
 * read. The caller gets a new CustomerContact holding only the wrapped response headers and the
 * status code. PopulateBody reads conf, so it must run after conf is assigned.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class InitiateContactVerificationHandler : Wrappers.Base
    {
        /// <summary>
        /// Set by Process before PopulateBody, which uses its ApiClient to build the request body.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<InitiateContactVerificationHandler>();
        public CustomerContact Process(CustomerContact customerContact)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(customerContact));
            CustomerContact ret = null;
            // Endpoint from the contact; secret, API key and auth scheme from its invocation
            // context.
            conf = new Configuration
            {
                ClientSigKey = customerContact.GetInvocationContext().GetSecret(),
                BasePath = customerContact.GetApiEndPoint(),
                ClientApiKey = customerContact.GetInvocationContext().GetApiKey(),
                Algorithm = customerContact.GetInvocationContext().GetAuthScheme()
        };
            CustomerApi customerApi = new CustomerApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customerContact.GetInvocationContext().GetIdempotentRequestKey());
            string channel = customerContact.GetInvocationContext().GetChannel();
            string clientKey = customerContact.GetInvocationContext().GetClientKey();
            string product = customerContact.GetInvocationContext().GetProduct();
            string timestamp = customerContact.GetInvocationContext().GetTimestamp();
            // A missing timestamp is replaced with a generated one.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = customerContact.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = customerContact.GetInvocationContext().GetRequestorType();
            string requestor = customerContact.GetInvocationContext().GetRequestor();
            // Must follow the conf assignment above, since PopulateBody serializes through
            // conf.ApiClient.
            InitiateContactVerificationRequest req = PopulateBody(customerContact);
            string xOPAYHeaders = customerContact.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customerContact.GetInvocationContext().GetTraceId();
            // The body comes back as a plain object; only its headers and status code are used
            // below.
            ApiResponse<object> resp = customerApi.InitiateContactVerification(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, req, xOPAYHeaders, traceId);
            // ret is still null at this point, so a fresh CustomerContact is created on every
            // call.
            if (ret == null)
                ret = new CustomerContact();
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private InitiateContactVerificationRequest PopulateBody(CustomerContact CustomerContact)
        {
            // Builds the request by serializing the contact and deserializing the text as the
            // request type, so only fields with matching serialized names are sent.
            string respString = conf.ApiClient.Serialize(CustomerContact);
            InitiateContactVerificationRequest retResponse = (InitiateContactVerificationRequest)conf.ApiClient.DeserializeString(respString, typeof(InitiateContactVerificationRequest));
            return retResponse;
        }
    }
}
