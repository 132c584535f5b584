/*
 * Fetches a further page of a customer's accounts through CustomerAccountApi. Process reads
 * connection settings and headers from the CustomerAccounts object's invocation context. It reads
 * the customer id, QueryId, page size and the FromIndex/ToIndex bounds from the object itself. It
 * sends these with no body. WrapResponse turns the CustomerAccountsResponse into a
 * CustomerAccounts that carries the reply headers and status code. WrapResponse needs the conf
 * field that Process sets first.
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
    public class RetrieveCustomerAccountsPageHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RetrieveCustomerAccountsPageHandler>();
        /// <summary>
        /// Process assigns this before the call. WrapResponse reads its ApiClient, so it cannot run
        /// before Process has assigned it.
        /// </summary>
        private Configuration conf = null;
        public CustomerAccounts Process(CustomerAccounts customerAccounts)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccounts));
            CustomerAccounts output = null;
            // The signing key, API key, auth scheme and base path all come from the
            // CustomerAccounts argument.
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
            // CommonUtil.GetTimeStamp() fills in the timestamp only when the context returns null.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = customerAccounts.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = customerAccounts.GetInvocationContext().GetRequestorType();
            var Requestor = customerAccounts.GetInvocationContext().GetRequestor();
            var ID_CUSTOMER = customerAccounts.GetID_CUSTOMER();
            // QueryId is taken from the request object and sent with the customer id, the page
            // size and the index bounds read below.
            var QueryId = customerAccounts.GetQueryId();
            var XOPAYHeaders = customerAccounts.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = customerAccounts.GetInvocationContext().GetTraceId();
            var PageSize = customerAccounts.GetPageSize();
            // The index bounds are passed through as read. No range check or ordering between
            // FromIndex and ToIndex is applied here.
            var FromIndex = customerAccounts.GetFromIndex();
            var ToIndex = customerAccounts.GetToIndex();
            // The arguments must follow RetrieveCustomerAccountsPage's parameter order, with
            // QueryId after ID_CUSTOMER and the index bounds last.
            ApiResponse<CustomerAccountsResponse> restResponse = apiInstance.RetrieveCustomerAccountsPage(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_CUSTOMER,QueryId,XOPAYHeaders,TraceId,PageSize,FromIndex,ToIndex);
            output = WrapResponse(restResponse.Data);
            // A null conversion result is replaced by a parameterless CustomerAccounts so the
            // header and status steps still run.
            if (output == null) output = new CustomerAccounts();
            // The response headers are wrapped into a new invocation context on the returned
            // object.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Converts the API model to the wrapper by serializing it with conf.ApiClient and
        /// deserializing the text as CustomerAccounts.
        /// </summary>
        private CustomerAccounts WrapResponse(CustomerAccountsResponse CustomerAccountsResponse)
        {
            var str = conf.ApiClient.Serialize(CustomerAccountsResponse);
            CustomerAccounts output = (CustomerAccounts)conf.ApiClient.DeserializeString(str, typeof(CustomerAccounts));
            return output;
        }
    }
}
