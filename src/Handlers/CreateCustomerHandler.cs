/*
 * Creates a customer. Process builds a Configuration and CustomerApi from the wrapper's invocation
 * context and gathers the context values, generating a timestamp when none is given. It then turns
 * the wrapper into a CreateCustomerRequest, sends it, and maps the CustomerResponse back to a
 * Customer wrapper carrying the answer's headers and status. PopulateBody and WrapResponse go
 * through conf.ApiClient's serializer, so they depend on Process setting conf first.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers ;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Models;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
namespace Landefen.PaymentsApi.Client.Handlers
{
    /// <summary>
    /// This handler process the request for 'CreateCustomer'
    /// </summary>
    public class CreateCustomerHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'CreateCustomerHandler'. 
        /// </summary>
        /// <param name="Customer">Wrapper Object of type 'Customer'</param>
        /// <returns>Wrapper Response Object of type 'Customer'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.Customer Process(Landefen.PaymentsApi.Client.Wrappers.Customer customer)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));

            Landefen.PaymentsApi.Client.Wrappers.Customer response = null;

            conf = new Configuration
            {
                ClientSigKey = customer.GetInvocationContext().GetSecret(),
                BasePath = customer.GetApiEndPoint(),
                ClientApiKey = customer.GetInvocationContext().GetApiKey(),
                Algorithm = customer.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.CustomerApi api = new Landefen.PaymentsApi.Client.Api.CustomerApi(conf);

            log.Info("IdempotentRequestKey ==>> " + customer.GetInvocationContext().GetIdempotentRequestKey());

            string channel = customer.GetInvocationContext().GetChannel();
            string clientKey_ = customer.GetInvocationContext().GetClientKey();
            string product = customer.GetInvocationContext().GetProduct();
            // GetTimestamp is read twice here. Only null brings a fresh UTC timestamp, and an
            // empty string passes through unchanged.
            string timestamp_ = customer.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():customer.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = customer.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = customer.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = customer.GetInvocationContext().GetRequestor();

            // PopulateBody must follow the conf assignment above because it serializes through
            // conf.ApiClient.
            var body = PopulateBody(customer);
            string XOPAYHeaders = customer.GetInvocationContext().GetXOPAYHeaders();
            string traceId = customer.GetInvocationContext().GetTraceId();
            ApiResponse<CustomerResponse> apiResponse = api.CreateCustomer(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR, body,  XOPAYHeaders, traceId);

            // CallApi leaves Data as default for an empty body. Null serializes to the text null
            // and reads back as null, which leads to the empty wrapper below, still carrying
            // status and headers.
            response = WrapResponse(apiResponse.Data);

            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.Customer(null);

            // Answer headers fill the invocation context by InvocationContext's DataMember names,
            // and headers without a matching member are dropped.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        /// <summary>
        /// This method is used to transform the request received from the consumer to request supported by LOB.
        /// </summary>
        /// <param name="Customer">Object of type 'Customer'</param>
        /// <returns>Request Object of type 'CreateCustomerRequest'</returns>
         private Landefen.PaymentsApi.Client.Models.CreateCustomerRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.Customer Customer)
        {
            string inputJson = conf.ApiClient.Serialize(Customer);

            // For dynamic/variant JSON nodes, we need to handle them separately
            if (Customer.GetCustomerAccounts() != null && Customer.GetCustomerAccounts().GetList() != null)
            {
                // Whatever JSON the wrapper gives for its accounts is swapped for the JSON array
                // of GetList(). For example, an accounts wrapper holding two account objects
                // leaves customer_accounts as a two-element array of those objects.
                JObject jsonMessage = JObject.Parse(inputJson);
                // The old property has to go first, because JObject.Add throws when a property of
                // the same name already exists.
                jsonMessage.Property("customer_accounts").Remove();

                string transformedVariantNode = conf.ApiClient.Serialize(Customer.GetCustomerAccounts().GetList());
                // Any list serializes to a JSON array, so this parse holds, and a list with no
                // items gives an empty array.
                JArray jsonArray = JArray.Parse(transformedVariantNode);
                jsonMessage.Add("customer_accounts", jsonArray);

                // Serializing the edited JObject gives back its JSON text, which is then read just
                // as in the case with no accounts list.
                inputJson = conf.ApiClient.Serialize(jsonMessage);
            }

            // With these serializer settings, keys that the request model has no member for are
            // ignored, so wrapper-only values do not reach the body.
            Landefen.PaymentsApi.Client.Models.CreateCustomerRequest request = (Landefen.PaymentsApi.Client.Models.CreateCustomerRequest)conf.ApiClient.DeserializeString(inputJson, typeof(Landefen.PaymentsApi.Client.Models.CreateCustomerRequest));

            return request;
        }
        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="CustomerResponse">Object of type 'CustomerResponse'</param>
        /// <returns>Wrapper Response Object of type 'Customer'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.Customer WrapResponse(CustomerResponse CustomerResponse)
        {
            string responseObj = conf.ApiClient.Serialize(CustomerResponse);

            // The answer is copied into the wrapper by JSON names, and date values stay strings
            // because the client's settings turn off date parsing.
            Landefen.PaymentsApi.Client.Wrappers.Customer wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.Customer)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.Customer));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Each Process call sets this field, and PopulateBody and WrapResponse read it within that
        /// call, so a second call on the same instance replaces it.
        /// </summary>
        Configuration conf = null;
        /// <summary>
        /// The idempotent request key of each call is logged here.
        /// </summary>
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<CreateCustomerHandler>();

    }
}
