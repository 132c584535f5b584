/*
 * Wraps the customer-account endpoints as blocking calls that share one shape. Header values go
 * through ApiClient.ContextHeaders, and then the verb, a path template, an optional body and
 * (name, value) pairs go to Configuration.ApiClient.CallApi, whose typed ApiResponse is returned
 * untouched. Pair names spelled like the braces in the template address the account, and the rest,
 * such as page_size, are sent beside them. The only state is the Configuration given at
 * construction.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for customer accounts: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class CustomerAccountApi
    {
        /// <summary>
        /// Stores the configuration without a null check. ApiClient is read from it on every call
        /// rather than captured here, so a null configuration fails only at the first call.
        /// </summary>
        public CustomerAccountApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// Both ids are needed because the account sits under its customer in the path.
        /// ContextHeaders takes xOPAYHeaders and traceId right after requestor, although they come
        /// after the ids in this signature, so keep that order when passing them on.
        /// </summary>
        public ApiResponse<CustomerAccountResponse> GetCustomerAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER_ACCOUNT, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerAccountResponse>(Method.Get, "/customers/{ID_CUSTOMER}/customeraccounts/{ID_CUSTOMER_ACCOUNT}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER_ACCOUNT", iD_CUSTOMER_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Renewal is a POST to the renew sub-path of the same account address, and the answer is
        /// read as the same model a plain fetch returns.
        /// </summary>
        public ApiResponse<CustomerAccountResponse> RenewCustomerAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER_ACCOUNT, string iD_CUSTOMER, RenewCustomerAccountRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerAccountResponse>(Method.Post, "/customers/{ID_CUSTOMER}/customeraccounts/{ID_CUSTOMER_ACCOUNT}/renew", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER_ACCOUNT", iD_CUSTOMER_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Status is the one pair whose value is a List&lt;string&gt;, so several statuses can go
        /// in one request; how they are written out is left to CallApi.
        /// </summary>
        public ApiResponse<CustomerAccountsResponse> RetrieveCustomerAccounts(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string xOPAYHeaders, string traceId, string pageSize, string accountNumber, List<string> status)
        {
            return Configuration.ApiClient.CallApi<CustomerAccountsResponse>(Method.Get, "/customers/{ID_CUSTOMER}/customeraccounts", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER), ("page_size", pageSize), ("account_number", accountNumber),
                ("status", status));
        }

        /// <summary>
        /// Shares the path of RetrieveCustomerAccounts but sends query_id and a from_index/to_index
        /// range instead of account_number and status; page_size is the only pair both send.
        /// </summary>
        public ApiResponse<CustomerAccountsResponse> RetrieveCustomerAccountsPage(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string queryId, string xOPAYHeaders, string traceId, string pageSize, string fromIndex, string toIndex)
        {
            return Configuration.ApiClient.CallApi<CustomerAccountsResponse>(Method.Get, "/customers/{ID_CUSTOMER}/customeraccounts", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER), ("query_id", queryId), ("page_size", pageSize),
                ("from_index", fromIndex), ("to_index", toIndex));
        }
    }
}
