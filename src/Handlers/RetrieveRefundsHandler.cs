/*
 * Searches refunds through the refund API, filtered by customer, confirmation number, status and
 * date range, and paged by page size, query id and index range. Process builds a Configuration
 * from the request wrapper and stores it in the conf field. It then reads the filter and paging
 * values and makes one call. WrapResponse turns the reply model into a Refunds wrapper through a
 * JSON round trip with conf, so it depends on Process having set that field. The reply's headers
 * and HTTP status code are then attached to the result.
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
    /// This handler process the request for 'RetrieveRefunds'
    /// </summary>
    public class RetrieveRefundsHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'RetrieveRefundsHandler'. 
        /// </summary>
        /// <param name="Refunds">Wrapper Object of type 'Refunds'</param>
        /// <returns>Wrapper Response Object of type 'Refunds'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.Refunds Process(Landefen.PaymentsApi.Client.Wrappers.Refunds refunds)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(refunds));

            Landefen.PaymentsApi.Client.Wrappers.Refunds response = null;

            // A new configuration built from the current request's credentials, endpoint and auth
            // scheme; WrapResponse reads it afterward.
            conf = new Configuration
            {
                ClientSigKey = refunds.GetInvocationContext().GetSecret(),
                BasePath = refunds.GetApiEndPoint(),
                ClientApiKey = refunds.GetInvocationContext().GetApiKey(),
                Algorithm = refunds.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.RefundApi api = new Landefen.PaymentsApi.Client.Api.RefundApi(conf);

            log.Info("IdempotentRequestKey ==>> " + refunds.GetInvocationContext().GetIdempotentRequestKey());

            string channel = refunds.GetInvocationContext().GetChannel();
            string clientKey_ = refunds.GetInvocationContext().GetClientKey();
            string product = refunds.GetInvocationContext().GetProduct();
            // Only null is treated as a missing timestamp, in which case CommonUtil.GetTimeStamp()
            // supplies one.
            string timestamp_ = refunds.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():refunds.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = refunds.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = refunds.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = refunds.GetInvocationContext().GetRequestor();

            string XOPAYHeaders = refunds.GetInvocationContext().GetXOPAYHeaders();
            string traceId = refunds.GetInvocationContext().GetTraceId();
            string idCustomer = refunds.GetIdCustomer();
            string confirmationNumber = refunds.GetConfirmationNumber();
            // Status can hold several values and is forwarded as a list; the other filters are
            // single strings.
            List<string> status = refunds.GetStatus();
            // Date, paging and index values are passed through as strings with no parsing or
            // bounds check here.
            string fromDate = refunds.GetFromDate();
            string toDate = refunds.GetToDate();
            string pageSize = refunds.GetPageSize();
            string queryId = refunds.GetQueryId();
            string fromIndex = refunds.GetFromIndex();
            string toIndex = refunds.GetToIndex();
            // Arguments are matched by position, and most are strings, so the order must follow
            // the RetrieveRefunds signature.
            ApiResponse<RefundsResponse> apiResponse = api.RetrieveRefunds(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR,  XOPAYHeaders, traceId, idCustomer, confirmationNumber, status, fromDate, toDate, pageSize, queryId, fromIndex, toIndex);

            response = WrapResponse(apiResponse.Data);

            // A null result from WrapResponse becomes an empty wrapper, so the headers and status
            // code are still returned.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.Refunds();

            // Reply headers reach the caller as an invocation context, together with the HTTP
            // status code.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="RefundsResponse">Object of type 'RefundsResponse'</param>
        /// <returns>Wrapper Response Object of type 'Refunds'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.Refunds WrapResponse(RefundsResponse RefundsResponse)
        {
            // The reply is mapped onto the wrapper by its JSON names: serialized with the API
            // client's serializer, then read back as Refunds.
            string responseObj = conf.ApiClient.Serialize(RefundsResponse);

            Landefen.PaymentsApi.Client.Wrappers.Refunds wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.Refunds)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.Refunds));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Assigned at the start of Process and needed by WrapResponse; it is null until Process
        /// runs.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<RetrieveRefundsHandler>();

    }
}
