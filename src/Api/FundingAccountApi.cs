/*
 * Wraps the funding-account endpoints, all nested under one customer. ContextHeaders builds the
 * header set, and Configuration.ApiClient.CallApi sends the verb, path template, optional body and
 * named pairs, with the typed ApiResponse returned unchanged. One account address serves fetch,
 * PATCH, PUT and DELETE, so the verb and request model are what set those calls apart. The two
 * listing calls share a path and differ only in their pairs.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for funding accounts: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class FundingAccountApi
    {
        /// <summary>
        /// Stores the configuration; nothing is checked until a call dereferences its ApiClient.
        /// </summary>
        public FundingAccountApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// Adds under the customer given in the path; the new account's id is not an input and must
        /// be taken from the FundingAccountResponse.
        /// </summary>
        public ApiResponse<FundingAccountResponse> AddFundingAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, AddFundingAccountRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<FundingAccountResponse>(Method.Post, "/customers/{ID_CUSTOMER}/fundingaccounts", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Both ids are required because the account address sits under its customer.
        /// ContextHeaders takes xOPAYHeaders and traceId right after requestor, not in this
        /// signature's order.
        /// </summary>
        public ApiResponse<FundingAccountResponse> GetFundingAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_FUNDING_ACCOUNT, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<FundingAccountResponse>(Method.Get, "/customers/{ID_CUSTOMER}/fundingaccounts/{ID_FUNDING_ACCOUNT}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_FUNDING_ACCOUNT", iD_FUNDING_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Sends a PATCH with UpdateFundingAccountRequest to the same address that
        /// ReplaceFundingAccount sends a PUT to. Calling the other method sends the other verb and
        /// model, with nothing at compile time to tell them apart beyond the body type.
        /// </summary>
        public ApiResponse<FundingAccountResponse> UpdateFundingAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_FUNDING_ACCOUNT, string iD_CUSTOMER, UpdateFundingAccountRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<FundingAccountResponse>(Method.Patch, "/customers/{ID_CUSTOMER}/fundingaccounts/{ID_FUNDING_ACCOUNT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_FUNDING_ACCOUNT", iD_FUNDING_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Sends a PUT carrying ReplaceFundingAccountRequest and answers with the same model as
        /// fetch and update.
        /// </summary>
        public ApiResponse<FundingAccountResponse> ReplaceFundingAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_FUNDING_ACCOUNT, string iD_CUSTOMER, ReplaceFundingAccountRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<FundingAccountResponse>(Method.Put, "/customers/{ID_CUSTOMER}/fundingaccounts/{ID_FUNDING_ACCOUNT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_FUNDING_ACCOUNT", iD_FUNDING_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// The DELETE here carries a request body, and the answer is read as DeleteResponse rather
        /// than the account model.
        /// </summary>
        public ApiResponse<DeleteResponse> DeleteFundingAccount(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_FUNDING_ACCOUNT, string iD_CUSTOMER, DeleteFundingAccountRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<DeleteResponse>(Method.Delete, "/customers/{ID_CUSTOMER}/fundingaccounts/{ID_FUNDING_ACCOUNT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_FUNDING_ACCOUNT", iD_FUNDING_ACCOUNT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Two pairs, status and account_type, take a List&lt;string&gt;, so several values can be
        /// sent at once; the other pairs are single strings.
        /// </summary>
        public ApiResponse<FundingAccountsResponse> RetrieveFundingAccounts(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string xOPAYHeaders, string traceId, string pageSize, string accountNumber, List<string> status, string abaRoutingNumber, List<string> accountType, string accountSubtype)
        {
            return Configuration.ApiClient.CallApi<FundingAccountsResponse>(Method.Get, "/customers/{ID_CUSTOMER}/fundingaccounts", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER), ("page_size", pageSize), ("account_number", accountNumber),
                ("status", status), ("aba_routing_number", abaRoutingNumber), ("account_type", accountType),
                ("account_subtype", accountSubtype));
        }

        /// <summary>
        /// Uses the same path as RetrieveFundingAccounts but replaces its filters with query_id and
        /// a from_index/to_index range; page_size is the only pair both send.
        /// </summary>
        public ApiResponse<FundingAccountsResponse> RetrieveFundingAccountsPage(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string queryId, string xOPAYHeaders, string traceId, string pageSize, string fromIndex, string toIndex)
        {
            return Configuration.ApiClient.CallApi<FundingAccountsResponse>(Method.Get, "/customers/{ID_CUSTOMER}/fundingaccounts", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER), ("query_id", queryId), ("page_size", pageSize),
                ("from_index", fromIndex), ("to_index", toIndex));
        }
    }
}
