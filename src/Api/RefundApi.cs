/*
 * Wraps the refund endpoints with the shared ContextHeaders-then-CallApi shape, returning each
 * typed ApiResponse unchanged. Creating a refund needs the refunded payment under its customer,
 * while a refund is later fetched by its own id under the customer alone.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for refunds: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class RefundApi
    {
        /// <summary>
        /// Stores the configuration without checks; it is read on each call.
        /// </summary>
        public RefundApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// Both the payment id and the customer id are required, since the refunds collection sits
        /// under the payment.
        /// </summary>
        public ApiResponse<RefundResponse> CreateRefund(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT, string iD_CUSTOMER, CreateRefundRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<RefundResponse>(Method.Post, "/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}/refunds", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT", iD_PAYMENT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// The fetch path skips the payment: the customer id and refund id suffice, so the payment
        /// used in CreateRefund is not needed here.
        /// </summary>
        public ApiResponse<RefundResponse> GetRefund(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_REFUND, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<RefundResponse>(Method.Get, "/customers/{ID_CUSTOMER}/refunds/{ID_REFUND}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_REFUND", iD_REFUND), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// A top-level listing where status alone is a List&lt;string&gt; and id_customer is a
        /// plain pair; filtering and paging share this one call.
        /// </summary>
        public ApiResponse<RefundsResponse> RetrieveRefunds(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string xOPAYHeaders, string traceId, string idCustomer, string confirmationNumber, List<string> status, string fromDate, string toDate, string pageSize, string queryId, string fromIndex, string toIndex)
        {
            return Configuration.ApiClient.CallApi<RefundsResponse>(Method.Get, "/refunds", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("id_customer", idCustomer), ("confirmation_number", confirmationNumber), ("status", status),
                ("from_date", fromDate), ("to_date", toDate), ("page_size", pageSize), ("query_id", queryId),
                ("from_index", fromIndex), ("to_index", toIndex));
        }
    }
}
