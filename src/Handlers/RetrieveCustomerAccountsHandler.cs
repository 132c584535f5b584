/*
 * Lists one customer's accounts through CustomerAccountApi. Process reads connection settings and
 * headers from the CustomerAccounts object's invocation context, and reads the customer id, page
 * size and filter values from the object. These are sent with no request body. WrapResponse
 * converts the CustomerAccountsResponse into a CustomerAccounts, and Process attaches the reply
 * headers and status code to it. WrapResponse depends on the conf field that Process assigns
 * first.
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
    public class RetrieveCustomerAccountsHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RetrieveCustomerAccountsHandler>();
        /// <summary>
        /// Process rebuilds this on each call. WrapResponse uses its ApiClient, so WrapResponse
        /// depends on Process having assigned it.
        /// </summary>
        private Configuration conf = null;
        public CustomerAccounts Process(CustomerAccounts customerAccounts)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccounts));
            CustomerAccounts output = null;
            // The credentials and base path come from the incoming object, so each call can
            // address its own endpoint.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = customerAccounts.GetInvocationContext().GetSecret(),
                BasePath = customerAccounts.GetApiEndPoint(),
                ClientApiKey = customerAccounts.GetInvocationContext().GetApiKey(),
                Algorithm = customerAccounts.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.CustomerAccountApi apiInstance = new Landefen.PaymentsApi.Client.Api.CustomerAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + customerAccounts.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = customerAccounts.GetInvocationContext().GetChannel();
            var ClientKey = customerAccounts.GetInvocationContext().GetClientKey();
            var Product = customerAccounts.GetInvocationContext().GetProduct();
            var TimeStamp = customerAccounts.GetInvocationContext().GetTimestamp();
            // A missing timestamp is replaced by CommonUtil.GetTimeStamp(). A supplied timestamp
            // is kept.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = customerAccounts.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = customerAccounts.GetInvocationContext().GetRequestorType();
            var Requestor = customerAccounts.GetInvocationContext().GetRequestor();
            var ID_CUSTOMER = customerAccounts.GetID_CUSTOMER();
            var XOPAYHeaders = customerAccounts.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = customerAccounts.GetInvocationContext().GetTraceId();
            // The page size, account number and status are read from the request object and passed
            // through unchanged, whatever their values.
            var PageSize = customerAccounts.GetPageSize();
            var AccountNumber = customerAccounts.GetAccountNumber();
            var Status = customerAccounts.GetStatus();
            // There is no body here, only positional values. Their order must match
            // RetrieveCustomerAccounts' parameter list, with PageSize, AccountNumber and Status
            // last.
            ApiResponse<CustomerAccountsResponse> restResponse = apiInstance.RetrieveCustomerAccounts(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_CUSTOMER,XOPAYHeaders,TraceId,PageSize,AccountNumber,Status);
            output = WrapResponse(restResponse.Data);
            // If the response converts to null, a parameterless CustomerAccounts is used so that
            // headers and status can still be attached.
            if (output == null) output = new CustomerAccounts();
            // The response headers become the invocation context of the returned object.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Serializes the response model through conf.ApiClient and reads it back as
        /// CustomerAccounts. Fields are matched by their serialized names.
        /// </summary>
        private CustomerAccounts WrapResponse(CustomerAccountsResponse CustomerAccountsResponse)
        {
            var str = conf.ApiClient.Serialize(CustomerAccountsResponse);
            CustomerAccounts output = (CustomerAccounts)conf.ApiClient.DeserializeString(str, typeof(CustomerAccounts));
            return output;
        }
    }
}
