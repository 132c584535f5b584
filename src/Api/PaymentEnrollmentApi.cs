/*
 * Wraps the two PBT enrollment calls with the shared ContextHeaders-then-CallApi shape, returning
 * each typed ApiResponse unchanged. Changes go through one top-level POST, while reading is scoped
 * to a customer.
 */
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for PBT enrollments: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class PaymentEnrollmentApi
    {
        /// <summary>
        /// Stores the configuration, which is only read when a call runs.
        /// </summary>
        public PaymentEnrollmentApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// There is no path id and no pairs: a single POST carries the whole change in
        /// ManagePBTRequest, and one enrollment model comes back.
        /// </summary>
        public ApiResponse<PBTEnrollmentResponse> ManagePBTEnrollment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            ManagePBTRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PBTEnrollmentResponse>(Method.Post, "/enrollments/pbt", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// Reads the plural model under the customer; id_customer_account is the one extra pair.
        /// </summary>
        public ApiResponse<PBTEnrollmentsResponse> RetrievePBTs(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string xOPAYHeaders, string traceId, string idCustomerAccount)
        {
            return Configuration.ApiClient.CallApi<PBTEnrollmentsResponse>(Method.Get, "/customers/{ID_CUSTOMER}/enrollments/pbt", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER), ("id_customer_account", idCustomerAccount));
        }
    }
}
