/*
 * Searches payments through the payment API and returns them as a Payments wrapper. The filters
 * cover customer, funding account, customer account, confirmation number, status, schedule type,
 * payment method and a date range, plus paging by page size, query id and index range. Process
 * builds a Configuration from the request wrapper, stores it in the conf field and makes one API
 * call with every value. WrapResponse converts the reply model through a JSON round trip that uses
 * conf. The reply's headers and status code are placed on the result.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers ;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Models;
using System.Collections.Generic;
namespace Landefen.PaymentsApi.Client.Handlers
{
    /// <summary>
    /// This handler process the request for 'RetrievePayments'
    /// </summary>
    public class RetrievePaymentsHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'RetrievePaymentsHandler'. 
        /// </summary>
        /// <param name="Payments">Wrapper Object of type 'Payments'</param>
        /// <returns>Wrapper Response Object of type 'Payments'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.Payments Process(Landefen.PaymentsApi.Client.Wrappers.Payments payments)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(payments));

            Landefen.PaymentsApi.Client.Wrappers.Payments response = null;

            // Rebuilt from the current request on every call, so the credentials and base path are
            // never carried over from an earlier call's values; WrapResponse reads this field
            // later.
            conf = new Configuration
            {
                ClientSigKey = payments.GetInvocationContext().GetSecret(),
                BasePath = payments.GetApiEndPoint(),
                ClientApiKey = payments.GetInvocationContext().GetApiKey(),
                Algorithm = payments.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.PaymentApi api = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);

            log.Info("IdempotentRequestKey ==>> " + payments.GetInvocationContext().GetIdempotentRequestKey());

            string channel = payments.GetInvocationContext().GetChannel();
            string clientKey_ = payments.GetInvocationContext().GetClientKey();
            string product = payments.GetInvocationContext().GetProduct();
            // A null timestamp is filled with CommonUtil.GetTimeStamp(); a non-null value, even an
            // empty one, is sent as is.
            string timestamp_ = payments.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():payments.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = payments.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = payments.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = payments.GetInvocationContext().GetRequestor();

            string XOPAYHeaders = payments.GetInvocationContext().GetXOPAYHeaders();
            string traceId = payments.GetInvocationContext().GetTraceId();
            string idCustomer = payments.GetIdCustomer();
            string idFundingAccount = payments.GetIdFundingAccount();
            string idCustomerAccount = payments.GetIdCustomerAccount();
            string confirmationNumber = payments.GetConfirmationNumber();
            // The three list filters allow several values each, such as two statuses, and go to
            // the API exactly as the wrapper returns them.
            List<string> status = payments.GetStatus();
            List<string> paymentScheduleType = payments.GetPaymentScheduleType();
            List<string> paymentMethod = payments.GetPaymentMethod();
            // Dates, page size, query id and indexes are strings and are forwarded unparsed, so
            // their format is checked only by whatever the API call does with them.
            string fromDate = payments.GetFromDate();
            string toDate = payments.GetToDate();
            string pageSize = payments.GetPageSize();
            string queryId = payments.GetQueryId();
            string fromIndex = payments.GetFromIndex();
            string toIndex = payments.GetToIndex();
            // The arguments are matched by position and most share the string type, so the order
            // must follow the RetrievePayments signature.
            ApiResponse<PaymentsResponse> apiResponse = api.RetrievePayments(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR,  XOPAYHeaders, traceId, idCustomer, idFundingAccount, idCustomerAccount, confirmationNumber, status, paymentScheduleType, paymentMethod, fromDate, toDate, pageSize, queryId, fromIndex, toIndex);

            response = WrapResponse(apiResponse.Data);

            // If the wrapped result is null, an empty wrapper replaces it so the headers and
            // status code can still be set.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.Payments();

            // The caller gets the reply headers as an invocation context along with the status
            // code.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="PaymentsResponse">Object of type 'PaymentsResponse'</param>
        /// <returns>Wrapper Response Object of type 'Payments'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.Payments WrapResponse(PaymentsResponse PaymentsResponse)
        {
            // The reply model is serialized and read back as Payments, so only values whose JSON
            // names match in both types arrive in the wrapper.
            string responseObj = conf.ApiClient.Serialize(PaymentsResponse);

            Landefen.PaymentsApi.Client.Wrappers.Payments wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.Payments)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.Payments));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Null until Process assigns it; each later call replaces it.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<RetrievePaymentsHandler>();

    }
}
