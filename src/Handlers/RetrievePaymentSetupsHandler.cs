/*
 * Searches a customer's payment setups through the payment setup API, with filters for funding
 * account, customer account, confirmation number, status, schedule type and date range. It also
 * supports paging by page size, query id and index range. Process builds a Configuration from the
 * wrapper, keeps it in the conf field, reads every filter and paging value and passes them all to
 * one call. WrapResponse turns the reply model into a PaymentSetups wrapper through a JSON round
 * trip that uses conf. Reply headers and the status code are then set on the result.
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
    /// This handler process the request for 'RetrievePaymentSetups'
    /// </summary>
    public class RetrievePaymentSetupsHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'RetrievePaymentSetupsHandler'. 
        /// </summary>
        /// <param name="PaymentSetups">Wrapper Object of type 'PaymentSetups'</param>
        /// <returns>Wrapper Response Object of type 'PaymentSetups'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.PaymentSetups Process(Landefen.PaymentsApi.Client.Wrappers.PaymentSetups paymentSetups)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetups));

            Landefen.PaymentsApi.Client.Wrappers.PaymentSetups response = null;

            // A new configuration is built on each call from the request's credentials and
            // endpoint; WrapResponse reads it afterward, so this step must come first.
            conf = new Configuration
            {
                ClientSigKey = paymentSetups.GetInvocationContext().GetSecret(),
                BasePath = paymentSetups.GetApiEndPoint(),
                ClientApiKey = paymentSetups.GetInvocationContext().GetApiKey(),
                Algorithm = paymentSetups.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.PaymentSetupApi api = new Landefen.PaymentsApi.Client.Api.PaymentSetupApi(conf);

            log.Info("IdempotentRequestKey ==>> " + paymentSetups.GetInvocationContext().GetIdempotentRequestKey());

            string channel = paymentSetups.GetInvocationContext().GetChannel();
            string clientKey_ = paymentSetups.GetInvocationContext().GetClientKey();
            string product = paymentSetups.GetInvocationContext().GetProduct();
            // Only a null timestamp triggers CommonUtil.GetTimeStamp(); a supplied value is never
            // checked or reformatted.
            string timestamp_ = paymentSetups.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():paymentSetups.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = paymentSetups.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = paymentSetups.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = paymentSetups.GetInvocationContext().GetRequestor();


            string XOPAYHeaders = paymentSetups.GetInvocationContext().GetXOPAYHeaders();
            string traceId = paymentSetups.GetInvocationContext().GetTraceId();
            string idCustomer = paymentSetups.GetIdCustomer();
            string idFundingAccount = paymentSetups.GetIdFundingAccount();
            string idCustomerAccount = paymentSetups.GetIdCustomerAccount();
            string confirmationNumber = paymentSetups.GetConfirmationNumber();
            // Status and schedule type are lists, so more than one value can be given; they are
            // handed to the API call as returned by the wrapper.
            List<string> status = paymentSetups.GetStatus();
            List<string> paymentSetupScheduleType = paymentSetups.GetPaymentSetupScheduleType();
            // Dates, page size and indexes stay strings and are not validated here; for example,
            // fromIndex "0" and toIndex "9" go out exactly as written.
            string fromDate = paymentSetups.GetFromDate();
            string toDate = paymentSetups.GetToDate();
            string pageSize = paymentSetups.GetPageSize();
            string queryId = paymentSetups.GetQueryId();
            string fromIndex = paymentSetups.GetFromIndex();
            string toIndex = paymentSetups.GetToIndex();
            // Most of these arguments are strings and are matched by position, so reordering the
            // filter values would compile but send them under the wrong names.
            ApiResponse<PaymentSetupsResponse> apiResponse = api.RetrievePaymentSetups(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR,  XOPAYHeaders, traceId, idCustomer, idFundingAccount, idCustomerAccount, confirmationNumber, status, paymentSetupScheduleType, fromDate, toDate, pageSize, queryId, fromIndex, toIndex);

            response = WrapResponse(apiResponse.Data);

            // If WrapResponse yields null, an empty wrapper stands in so the headers and status
            // code can still be returned.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.PaymentSetups();

            // The reply headers come back to the caller as an invocation context, together with
            // the HTTP status code.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="PaymentSetupsResponse">Object of type 'PaymentSetupsResponse'</param>
        /// <returns>Wrapper Response Object of type 'PaymentSetups'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.PaymentSetups WrapResponse(PaymentSetupsResponse PaymentSetupsResponse)
        {
            // The reply maps onto the wrapper through shared JSON field names: it is serialized,
            // then read back as PaymentSetups.
            string responseObj = conf.ApiClient.Serialize(PaymentSetupsResponse);

            Landefen.PaymentsApi.Client.Wrappers.PaymentSetups wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.PaymentSetups)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.PaymentSetups));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Set by Process and read by WrapResponse; it is null until Process runs.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<RetrievePaymentSetupsHandler>();

    }
}
