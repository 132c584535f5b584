/*
 * Fetches one customer account from the payments API. Process builds a Configuration from the
 * input's invocation context and endpoint, and sends a GetCustomerAccount call with the context
 * values plus the account and customer ids. It then turns the response body into a CustomerAccount
 * through WrapResponse. WrapResponse reads the conf field that Process sets, so it can only run
 * after that assignment. The result carries the response headers, wrapped as an invocation
 * context, and the HTTP status code.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetCustomerAccountHandler : Wrappers.Base
    {
        /// <summary>
        /// Replaced on every Process call; WrapResponse reads it, so conversion uses the API client
        /// built for the current request.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetCustomerAccountHandler>();
        public CustomerAccount Process(CustomerAccount customerAccount)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccount));
            CustomerAccount ret = null;
            // Secret, API key and auth scheme come from the invocation context, and the base path
            // from the account, so each call may target a different endpoint with different
            // credentials.
            conf = new Configuration
            {
                ClientSigKey = customerAccount.GetInvocationContext().GetSecret(),
                BasePath = customerAccount.GetApiEndPoint(),
                ClientApiKey = customerAccount.GetInvocationContext().GetApiKey(),
                Algorithm = customerAccount.GetInvocationContext().GetAuthScheme()
            };
            CustomerAccountApi customerAccountApi = new CustomerAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customerAccount.GetInvocationContext().GetIdempotentRequestKey());
            string channel = customerAccount.GetInvocationContext().GetChannel();
            string clientKey = customerAccount.GetInvocationContext().GetClientKey();
            string product = customerAccount.GetInvocationContext().GetProduct();
            string timestamp = customerAccount.GetInvocationContext().GetTimestamp();
            // Only a null timestamp is replaced by CommonUtil.GetTimeStamp(); any other value,
            // even an empty one, is sent as given.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = customerAccount.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = customerAccount.GetInvocationContext().GetRequestorType();
            string requestor = customerAccount.GetInvocationContext().GetRequestor();
            string iD_CUSTOMER_ACCOUNT = customerAccount.GetID_CUSTOMER_ACCOUNT();
            string iD_CUSTOMER = customerAccount.GetID_CUSTOMER();
            string xOPAYHeaders = customerAccount.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customerAccount.GetInvocationContext().GetTraceId();
            ApiResponse<CustomerAccountResponse> resp = customerAccountApi.GetCustomerAccount(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_CUSTOMER_ACCOUNT, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // If conversion yields null, a CustomerAccount built from null stands in, so the
            // headers and status below can still be attached.
            if (ret == null)
                ret =  new CustomerAccount(null);
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private CustomerAccount WrapResponse(CustomerAccountResponse CustomerAccountResponse)
        {
            // Converts by serializing the response and deserializing the text as CustomerAccount,
            // so only fields whose serialized names match carry over.
            string respString = conf.ApiClient.Serialize(CustomerAccountResponse);
            CustomerAccount retResponse = (CustomerAccount)conf.ApiClient.DeserializeString(respString, typeof(CustomerAccount));
            return retResponse;
        }
    }
}
