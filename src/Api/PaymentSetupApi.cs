/*
 * Wraps the recurring payment-setup endpoints with the shared shape of the API classes. Header
 * values go through ContextHeaders, and the verb, path, optional body and named pairs go into
 * Configuration.ApiClient.CallApi, whose typed ApiResponse is returned as is. Create, fetch,
 * update and delete work on one setup under a customer. The listing is top level and, like the
 * payment listing, filters and pages in the same call.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for recurring payment setups: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class PaymentSetupApi
    {
        /// <summary>
        /// Stores the configuration; ApiClient is read from it on each call, not here.
        /// </summary>
        public PaymentSetupApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// A POST under the customer; the new setup's id has to be read from PaymentSetupResponse.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> CreateRecurringPaymentSetup(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, CreatePaymentSetupRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentSetupResponse>(Method.Post, "/customers/{ID_CUSTOMER}/paymentsetups", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Both ids are needed because the setup sits under its customer. ContextHeaders receives
        /// xOPAYHeaders and traceId straight after requestor, out of this signature's order, and a
        /// swap of these strings still compiles.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> GetPaymentSetup(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT_SETUP, string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentSetupResponse>(Method.Get, "/customers/{ID_CUSTOMER}/paymentsetups/{ID_PAYMENT_SETUP}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT_SETUP", iD_PAYMENT_SETUP), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Updates with PUT; this class has no PATCH form for setups.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> UpdatePaymentSetup(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT_SETUP, string iD_CUSTOMER, UpdatePaymentSetupRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<PaymentSetupResponse>(Method.Put, "/customers/{ID_CUSTOMER}/paymentsetups/{ID_PAYMENT_SETUP}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT_SETUP", iD_PAYMENT_SETUP), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// The DELETE sends its own request model as the body and reads the answer as
        /// DeleteResponse, not the setup model.
        /// </summary>
        public ApiResponse<DeleteResponse> DeletePaymentSetup(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_PAYMENT_SETUP, string iD_CUSTOMER, DeletePaymentSetupRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<DeleteResponse>(Method.Delete, "/customers/{ID_CUSTOMER}/paymentsetups/{ID_PAYMENT_SETUP}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_PAYMENT_SETUP", iD_PAYMENT_SETUP), ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Differs from RetrievePayments in its pairs: payment_setup_schedule_type replaces
        /// payment_schedule_type, and there is no payment_method. Status and the schedule type go
        /// in as a List&lt;string&gt;.
        /// </summary>
        public ApiResponse<PaymentSetupsResponse> RetrievePaymentSetups(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string xOPAYHeaders, string traceId, string idCustomer, string idFundingAccount, string idCustomerAccount, string confirmationNumber, List<string> status, List<string> paymentSetupScheduleType, string fromDate, string toDate, string pageSize, string queryId, string fromIndex, string toIndex)
        {
            return Configuration.ApiClient.CallApi<PaymentSetupsResponse>(Method.Get, "/paymentsetups", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("id_customer", idCustomer), ("id_funding_account", idFundingAccount),
                ("id_customer_account", idCustomerAccount), ("confirmation_number", confirmationNumber),
                ("status", status), ("payment_setup_schedule_type", paymentSetupScheduleType), ("from_date", fromDate),
                ("to_date", toDate), ("page_size", pageSize), ("query_id", queryId), ("from_index", fromIndex),
                ("to_index", toIndex));
        }
    }
}
