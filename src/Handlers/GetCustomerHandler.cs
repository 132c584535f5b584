/*
 * Retrieves a single customer by id from the payments API. Process derives credentials and
 * endpoint from the input Customer, calls CustomerApi.GetCustomer with the invocation-context
 * values, and maps the CustomerResponse back onto a Customer. The mapped object gets the response
 * headers and HTTP status code before it is returned. WrapResponse depends on the conf field set
 * earlier in the same Process call.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetCustomerHandler : Wrappers.Base
    {
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetCustomerHandler>();
        public Customer Process(Customer customer)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));
            Customer ret = null;
            // The endpoint comes from the customer itself and the signing secret, API key and
            // scheme from its invocation context; conf is rebuilt on each call.
            conf = new Configuration
            {
                ClientSigKey = customer.GetInvocationContext().GetSecret(),
                BasePath = customer.GetApiEndPoint(),
                ClientApiKey = customer.GetInvocationContext().GetApiKey(),
                Algorithm = customer.GetInvocationContext().GetAuthScheme()
        };
            CustomerApi customerApi = new CustomerApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customer.GetInvocationContext().GetIdempotentRequestKey());
            string channel = customer.GetInvocationContext().GetChannel();
            string clientKey = customer.GetInvocationContext().GetClientKey();
            string product = customer.GetInvocationContext().GetProduct();
            string timestamp = customer.GetInvocationContext().GetTimestamp();
            // When the context carries no timestamp, one is generated here.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = customer.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = customer.GetInvocationContext().GetRequestorType();
            string requestor = customer.GetInvocationContext().GetRequestor();
            string iD_CUSTOMER = customer.GetID_CUSTOMER();
            string xOPAYHeaders = customer.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customer.GetInvocationContext().GetTraceId();
            ApiResponse<CustomerResponse> resp = customerApi.GetCustomer(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // A null conversion result is replaced by an empty Customer, so callers always get an
            // object holding status and headers.
            if (ret == null)
                ret = new Customer(null);
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private Customer WrapResponse(CustomerResponse CustomerResponse)
        {
            // Round-trips through the API client's serializer: the CustomerResponse becomes text,
            // which is read back as a Customer.
            string respString = conf.ApiClient.Serialize(CustomerResponse);
            Customer retResponse = (Customer)conf.ApiClient.DeserializeString(respString, typeof(Customer));
            return retResponse;
        }
    }
}
