/*
 * Wraps the payment endpoints through the same ContextHeaders-then-CallApi shape as the other API
 * classes, returning each typed ApiResponse unchanged. Calls on a single payment sit under a
 * customer and need both ids. Listing, simple payment and recorded payments live at top-level
 * paths where no customer id appears in the path. The fee lookup sits under the customer too, but
 * reads its answer as a payment.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for payments, simple, fee and recorded payments: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class PaymentApi
    {
        /// <summary>
        /// Stores the configuration without checks; ApiClient is read from it at each call.
        /// </summary>
        public PaymentApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// A POST under the customer; the payment id comes back in PaymentResponse and is not
        /// supplied by the caller.
        /// </summary>
        public ApiResponse<PaymentResponse> CreatePayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, CreatePaymentRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentResponse>(Method.Post, "/customers/{ID_CUSTOMER}/payments", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Both ids are needed because the payment sits under its customer. ContextHeaders receives
        /// xOPAYHeaders and traceId straight after requestor, out of this signature's order.
        /// </summary>
        public ApiResponse<PaymentResponse> GetPayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentResponse>(Method.Get, "/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT", iD_PAYMENT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Performs a full update with PUT; unlike the funding-account class, this one has no PATCH
        /// variant.
        /// </summary>
        public ApiResponse<PaymentResponse> UpdatePayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT, string iD_CUSTOMER, UpdatePaymentRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentResponse>(Method.Put, "/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT", iD_PAYMENT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// The DELETE sends DeletePaymentRequest as its body and reads the answer as
        /// DeleteResponse.
        /// </summary>
        public ApiResponse<DeleteResponse> DeletePayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT, string iD_CUSTOMER, DeletePaymentRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<DeleteResponse>(Method.Delete, "/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT", iD_PAYMENT), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// This one call both filters and pages. id_customer, id_funding_account,
        /// id_customer_account, the three List&lt;string&gt; values and the date range sit beside
        /// page_size, query_id and the index range. The account APIs, by contrast, split those into
        /// two methods, and all values here pass straight through to CallApi.
        /// </summary>
        public ApiResponse<PaymentsResponse> RetrievePayments(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string xOPAYHeaders, string traceId, string idCustomer, string idFundingAccount, string idCustomerAccount, string confirmationNumber, List<string> status, List<string> paymentScheduleType, List<string> paymentMethod, string fromDate, string toDate, string pageSize, string queryId, string fromIndex, string toIndex)
        {
            return Configuration.ApiClient.CallApi<PaymentsResponse>(Method.Get, "/payments", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("id_customer", idCustomer), ("id_funding_account", idFundingAccount),
                ("id_customer_account", idCustomerAccount), ("confirmation_number", confirmationNumber),
                ("status", status), ("payment_schedule_type", paymentScheduleType), ("payment_method", paymentMethod),
                ("from_date", fromDate), ("to_date", toDate), ("page_size", pageSize), ("query_id", queryId),
                ("from_index", fromIndex), ("to_index", toIndex));
        }

        /// <summary>
        /// There is no customer in the path. save_funding_account is a string pair rather than a
        /// bool, so the caller supplies its exact text.
        /// </summary>
        public ApiResponse<SimplePaymentResponse> SimplePayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            SimplePaymentRequest body, string xOPAYHeaders, string traceId, string saveFundingAccount)
        {
            return Configuration.ApiClient.CallApi<SimplePaymentResponse>(Method.Post, "/payments/simple", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("save_funding_account", saveFundingAccount));
        }

        /// <summary>
        /// Fetches by fee id under the customer, yet the answer is typed PaymentResponse, the same
        /// model GetPayment returns.
        /// </summary>
        public ApiResponse<PaymentResponse> RetrieveFeePayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_FEE, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentResponse>(Method.Get, "/customers/{ID_CUSTOMER}/fees/{ID_FEE}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_FEE", iD_FEE), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Recorded payments have no customer in the path and no pairs, so the body is the only
        /// place that describes what is recorded.
        /// </summary>
        public ApiResponse<RecordedPaymentResponse> RecordPayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            RecordPaymentRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<RecordedPaymentResponse>(Method.Post, "/payments/recorded", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// Deletes by payment id alone, with a request body; typed object, so no answer model is
        /// read.
        /// </summary>
        public ApiResponse<object> DeleteRecordPayment(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT, DeleteRecordedPaymentRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<object>(Method.Delete, "/payments/recorded/{ID_PAYMENT}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT", iD_PAYMENT));
        }
    }
}
