/*
 * Searches customers through CustomerApi. Process reads connection settings and header values from
 * the Customers object's invocation context, and reads the page size and search fields
 * (CustomerReference, Ssn, Email, AccountNumber) from the object. These values are sent as
 * arguments with no request body. WrapResponse converts the CustomersResponse into a Customers
 * object, and Process adds the reply headers and status code. WrapResponse uses the conf field,
 * which Process assigns first.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;
using Common.Logging;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class RetrieveCustomersHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RetrieveCustomersHandler>();
        /// <summary>
        /// Process sets this from the request object on every call. WrapResponse depends on its
        /// ApiClient.
        /// </summary>
        private Configuration conf = null;
        public Customers Process(Customers customers)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(customers));
            Customers output = null;
            // Credentials and base path are taken from the Customers argument, so the target can
            // differ from call to call.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = customers.GetInvocationContext().GetSecret(),
                BasePath = customers.GetApiEndPoint(),
                ClientApiKey = customers.GetInvocationContext().GetApiKey(),
                Algorithm = customers.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.CustomerApi apiInstance = new Landefen.PaymentsApi.Client.Api.CustomerApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customers.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = customers.GetInvocationContext().GetChannel();
            var ClientKey = customers.GetInvocationContext().GetClientKey();
            var Product = customers.GetInvocationContext().GetProduct();
            var TimeStamp = customers.GetInvocationContext().GetTimestamp();
            // When no timestamp is present, CommonUtil.GetTimeStamp() provides one.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = customers.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = customers.GetInvocationContext().GetRequestorType();
            var Requestor = customers.GetInvocationContext().GetRequestor();
            var XOPAYHeaders = customers.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = customers.GetInvocationContext().GetTraceId();
            // The page size and each search field are read from the request object and passed on
            // without checks.
            var PageSize = customers.GetPageSize();
            var CustomerReference = customers.GetCustomerReference();
            var Ssn = customers.GetSsn();
            var Email = customers.GetEmail();
            var AccountNumber = customers.GetAccountNumber();
            // The positional order must match RetrieveCustomers' signature. The page size and
            // search fields follow TraceId in that order.
            ApiResponse<CustomersResponse> restResponse = apiInstance.RetrieveCustomers(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,XOPAYHeaders,TraceId,PageSize,CustomerReference,Ssn,Email,AccountNumber);
            output = WrapResponse(restResponse.Data);
            // A null conversion result is replaced with a parameterless Customers so the headers
            // and status can still be returned.
            if (output == null) output = new Customers();
            // The reply headers become the returned object's invocation context.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Maps the response model to Customers by serializing it through conf.ApiClient and
        /// deserializing the text as the wrapper type.
        /// </summary>
        private Customers WrapResponse(CustomersResponse CustomersResponse)
        {
            var str = conf.ApiClient.Serialize(CustomersResponse);
            Customers output = (Customers)conf.ApiClient.DeserializeString(str, typeof(Customers));
            return output;
        }
    }
}
