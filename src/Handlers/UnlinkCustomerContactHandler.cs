/*
 * Removes a link between a customer and a contact through the customer API. Process builds a
 * Configuration from the request wrapper and stores it in the conf field. PopulateBody converts
 * the wrapper into the request model through a JSON round trip that reads conf, and Process sends
 * it with the header values in one call. The reply body is not read. The returned CustomerContact
 * wrapper carries only the reply's headers and status code.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers ;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Models;
namespace Landefen.PaymentsApi.Client.Handlers
{
    /// <summary>
    /// This handler process the request for 'UnlinkCustomerContact'
    /// </summary>
    public class UnlinkCustomerContactHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'UnlinkCustomerContactHandler'. 
        /// </summary>
        /// <param name="CustomerContact">Wrapper Object of type 'CustomerContact'</param>
        /// <returns>Wrapper Response Object of type 'CustomerContact'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.CustomerContact Process(Landefen.PaymentsApi.Client.Wrappers.CustomerContact customerContact)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(customerContact));

            Landefen.PaymentsApi.Client.Wrappers.CustomerContact response = null;

            // Rebuilt on each call from the request's credentials, endpoint and auth scheme;
            // PopulateBody relies on it, so this step has to come first.
            conf = new Configuration
            {
                ClientSigKey = customerContact.GetInvocationContext().GetSecret(),
                BasePath = customerContact.GetApiEndPoint(),
                ClientApiKey = customerContact.GetInvocationContext().GetApiKey(),
                Algorithm = customerContact.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.CustomerApi api = new Landefen.PaymentsApi.Client.Api.CustomerApi(conf);

            log.Info("IdempotentRequestKey ==>> " + customerContact.GetInvocationContext().GetIdempotentRequestKey());

            string channel = customerContact.GetInvocationContext().GetChannel();
            string clientKey_ = customerContact.GetInvocationContext().GetClientKey();
            string product = customerContact.GetInvocationContext().GetProduct();
            // Only a null timestamp is replaced, using CommonUtil.GetTimeStamp().
            string timestamp_ = customerContact.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():customerContact.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = customerContact.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = customerContact.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = customerContact.GetInvocationContext().GetRequestor();
            // Builds the request body from the same wrapper through conf, so it must follow the
            // configuration step.
            var body = PopulateBody(customerContact);
            string XOPAYHeaders = customerContact.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customerContact.GetInvocationContext().GetTraceId();
            // The reply data is typed as Object and nothing below reads it; the caller sees only
            // headers and status.
            ApiResponse<Object> apiResponse = api.UnlinkCustomerContact(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR, body,  XOPAYHeaders, traceId);

            // Nothing assigns response before this point, so the result is always a new, empty
            // wrapper.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.CustomerContact();

            // Reply headers are turned into an invocation context so the caller can read them the
            // same way it supplied request values.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        /// <summary>
        /// This method is used to transform the request received from the consumer to request supported by LOB.
        /// </summary>
        /// <param name="CustomerContact">Object of type 'CustomerContact'</param>
        /// <returns>Request Object of type 'UnlinkCustomerContactRequest'</returns>
         private Landefen.PaymentsApi.Client.Models.UnlinkCustomerContactRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.CustomerContact CustomerContact)
        {
            // The wrapper is serialized and read back as UnlinkCustomerContactRequest, so fields
            // carry over only where both types use the same JSON names.
            string inputJson = conf.ApiClient.Serialize(CustomerContact);

            Landefen.PaymentsApi.Client.Models.UnlinkCustomerContactRequest request = (Landefen.PaymentsApi.Client.Models.UnlinkCustomerContactRequest)conf.ApiClient.DeserializeString(inputJson, typeof(Landefen.PaymentsApi.Client.Models.UnlinkCustomerContactRequest));

            return request;
        }
        

        /// <summary>
        /// Set by Process and read by PopulateBody; it is null until the first call.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<UnlinkCustomerContactHandler>();

    }
}
