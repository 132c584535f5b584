/*
 * Wraps the two payment-authorization calls, create and cancel. Each passes the ContextHeaders
 * output, verb, path and body to Configuration.ApiClient.CallApi and returns the typed ApiResponse
 * as is. Both answer with the authorization model.
 */
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for payment authorizations: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class PaymentAuthorizationApi
    {
        /// <summary>
        /// Keeps the configuration; a null one fails only when a call reads ApiClient.
        /// </summary>
        public PaymentAuthorizationApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// Created at a top-level path with no pairs; the authorization id has to be read from the
        /// response.
        /// </summary>
        public ApiResponse<PaymentAuthorizationResponse> CreatePaymentAuthorization(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            CreatePaymentAuthorizationRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentAuthorizationResponse>(Method.Post, "/paymentauthorizations", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// Cancelling is a POST with a body to a cancel sub-path rather than a DELETE, and the
        /// authorization model comes back.
        /// </summary>
        public ApiResponse<PaymentAuthorizationResponse> CancelPaymentAuthorization(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT_AUTHORIZATION, CancelPaymentAuthorizationRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentAuthorizationResponse>(Method.Post, "/paymentauthorizations/{ID_PAYMENT_AUTHORIZATION}/cancel", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT_AUTHORIZATION", iD_PAYMENT_AUTHORIZATION));
        }
    }
}
