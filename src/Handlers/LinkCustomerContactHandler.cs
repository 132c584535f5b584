/*
 * Links a contact to a customer through the payments API and returns the resulting contact.
 * Process builds a Configuration from the CustomerContact's context and endpoint. PopulateBody
 * turns the contact into a LinkCustomerContactRequest, which goes to
 * CustomerApi.LinkCustomerContact with the context values. WrapResponse maps the
 * CustomerContactResponse back to a CustomerContact, which also gets the response headers and
 * status. Both helpers read the conf field, so they only work after Process has assigned it in the
 * same call.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class LinkCustomerContactHandler : Wrappers.Base
    {
        /// <summary>
        /// Shared by Process, PopulateBody and WrapResponse; each Process call replaces it.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<LinkCustomerContactHandler>();
        public CustomerContact Process(CustomerContact customerContact)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(customerContact));
            CustomerContact ret = null;
            // Credentials and auth scheme come from the contact's invocation context and the base
            // path from the contact.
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
            // Only a null timestamp is replaced with a generated value.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = customerContact.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = customerContact.GetInvocationContext().GetRequestorType();
            string requestor = customerContact.GetInvocationContext().GetRequestor();
            // Runs after conf is set, since the request body is produced through conf.ApiClient.
            LinkCustomerContactRequest body = PopulateBody(customerContact);
            string xOPAYHeaders = customerContact.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customerContact.GetInvocationContext().GetTraceId();
            ApiResponse<CustomerContactResponse> resp = customerApi.LinkCustomerContact(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, body, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // A null mapping result becomes an empty CustomerContact, so status and headers still
            // reach the caller.
            if (ret == null)
                ret = new CustomerContact();
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private LinkCustomerContactRequest PopulateBody(CustomerContact CustomerContact)
        {
            // Builds the request by serializing the contact and reading the text back as
            // LinkCustomerContactRequest; fields carry over by matching names.
            string respString = conf.ApiClient.Serialize(CustomerContact);
            LinkCustomerContactRequest retResponse = (LinkCustomerContactRequest)conf.ApiClient.DeserializeString(respString, typeof(LinkCustomerContactRequest));
            return retResponse;
        }
        private CustomerContact WrapResponse(CustomerContactResponse CustomerContactResponse)
        {
            // Same serialize-then-deserialize mapping, from the response type back to
            // CustomerContact.
            string respString = conf.ApiClient.Serialize(CustomerContactResponse);
            CustomerContact retResponse = (CustomerContact)conf.ApiClient.DeserializeString(respString, typeof(CustomerContact));
            return retResponse;
        }
    }
}
