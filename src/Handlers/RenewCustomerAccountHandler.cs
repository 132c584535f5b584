/*
 * Renews a customer account through CustomerAccountApi. Process takes connection settings and
 * request headers from the CustomerAccount's invocation context, and takes the account and
 * customer identifiers from the object itself. PopulateBody converts the same object into a
 * RenewCustomerAccountRequest. WrapResponse converts the CustomerAccountResponse back into a
 * CustomerAccount, to which the response headers and status code are attached. Both converters
 * depend on the conf field that Process sets first.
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
    public class RenewCustomerAccountHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RenewCustomerAccountHandler>();
        /// <summary>
        /// Process replaces this on every call. PopulateBody and WrapResponse use its ApiClient, so
        /// they must not run before Process assigns it.
        /// </summary>
        private Configuration conf = null;
        public CustomerAccount Process(CustomerAccount customerAccount)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccount));
            CustomerAccount output = null;
            // Credentials and base path come from the request object rather than from shared
            // settings, so consecutive calls on one handler may use different endpoints.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = customerAccount.GetInvocationContext().GetSecret(),
                BasePath = customerAccount.GetApiEndPoint(),
                ClientApiKey = customerAccount.GetInvocationContext().GetApiKey(),
                Algorithm = customerAccount.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.CustomerAccountApi apiInstance = new Landefen.PaymentsApi.Client.Api.CustomerAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customerAccount.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = customerAccount.GetInvocationContext().GetChannel();
            var ClientKey = customerAccount.GetInvocationContext().GetClientKey();
            var Product = customerAccount.GetInvocationContext().GetProduct();
            var TimeStamp = customerAccount.GetInvocationContext().GetTimestamp();
            // A null timestamp is replaced by CommonUtil.GetTimeStamp(). Any non-null value,
            // including one the caller set, is sent as given.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = customerAccount.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = customerAccount.GetInvocationContext().GetRequestorType();
            var Requestor = customerAccount.GetInvocationContext().GetRequestor();
            // The two identifiers go to the API as separate arguments, next to the body that
            // PopulateBody derives from the same object.
            var ID_CUSTOMER_ACCOUNT = customerAccount.GetID_CUSTOMER_ACCOUNT();
            var ID_CUSTOMER = customerAccount.GetID_CUSTOMER();
            var RenewCustomerAccountRequest_ = PopulateBody(customerAccount);
            var XOPAYHeaders = customerAccount.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = customerAccount.GetInvocationContext().GetTraceId();
            // The argument order must match RenewCustomerAccount's parameter list exactly. The
            // identifiers and body sit between Requestor and XOPAYHeaders.
            ApiResponse<CustomerAccountResponse> restResponse = apiInstance.RenewCustomerAccount(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_CUSTOMER_ACCOUNT,ID_CUSTOMER,RenewCustomerAccountRequest_,XOPAYHeaders,TraceId);
            output = WrapResponse(restResponse.Data);
            // A null conversion result becomes an empty CustomerAccount, so the headers and status
            // code can still be returned.
            if (output == null) output = new CustomerAccount(null);
            // The response headers become the returned object's invocation context, which is where
            // callers read them.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Converts the wrapper into the request model by serializing it and deserializing the text
        /// as RenewCustomerAccountRequest. Fields are matched by their serialized names.
        /// </summary>
        private RenewCustomerAccountRequest PopulateBody(CustomerAccount CustomerAccount)
        {
            var str = conf.ApiClient.Serialize(CustomerAccount);
            RenewCustomerAccountRequest output = (RenewCustomerAccountRequest)conf.ApiClient.DeserializeString(str, typeof(RenewCustomerAccountRequest)) ;
            return output;
        }
        /// <summary>
        /// Converts the response model into a CustomerAccount by the same
        /// serialize-then-deserialize round trip through conf.ApiClient.
        /// </summary>
        private CustomerAccount WrapResponse(CustomerAccountResponse CustomerAccountResponse)
        {
            var str = conf.ApiClient.Serialize(CustomerAccountResponse);
            CustomerAccount output = (CustomerAccount)conf.ApiClient.DeserializeString(str, typeof(CustomerAccount));
            return output;
        }
    }
}
