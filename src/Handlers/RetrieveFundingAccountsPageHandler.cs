/*
 * Fetches one page of a customer's funding accounts from the funding account API and returns the
 * result as a FundingAccounts wrapper. Process builds a Configuration from the wrapper's
 * invocation context and endpoint and stores it in the conf field. It then reads the header
 * values, the customer id and the paging values from the wrapper and makes one API call.
 * WrapResponse copies the reply model into the wrapper type and reads conf, so it only works after
 * Process has set that field. The reply's headers and HTTP status code are then attached to the
 * returned wrapper.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers ;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Models;
namespace Landefen.PaymentsApi.Client.Handlers
{
    /// <summary>
    /// This handler process the request for 'RetrieveFundingAccountsPage'
    /// </summary>
    public class RetrieveFundingAccountsPageHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'RetrieveFundingAccountsPageHandler'. 
        /// </summary>
        /// <param name="FundingAccounts">Wrapper Object of type 'FundingAccounts'</param>
        /// <returns>Wrapper Response Object of type 'FundingAccounts'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.FundingAccounts Process(Landefen.PaymentsApi.Client.Wrappers.FundingAccounts fundingAccounts)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccounts));

            Landefen.PaymentsApi.Client.Wrappers.FundingAccounts response = null;

            // The configuration is rebuilt on every call, so the signing key, API key, base path
            // and auth scheme come from the request being processed; WrapResponse reads this same
            // field later in the call.
            conf = new Configuration
            {
                ClientSigKey = fundingAccounts.GetInvocationContext().GetSecret(),
                BasePath = fundingAccounts.GetApiEndPoint(),
                ClientApiKey = fundingAccounts.GetInvocationContext().GetApiKey(),
                Algorithm = fundingAccounts.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.FundingAccountApi api = new Landefen.PaymentsApi.Client.Api.FundingAccountApi(conf);

            log.Info("IdempotentRequestKey ==>> " + fundingAccounts.GetInvocationContext().GetIdempotentRequestKey());

            string channel = fundingAccounts.GetInvocationContext().GetChannel();
            string clientKey_ = fundingAccounts.GetInvocationContext().GetClientKey();
            string product = fundingAccounts.GetInvocationContext().GetProduct();
            // Only a null timestamp is replaced by CommonUtil.GetTimeStamp(); an empty string is
            // sent unchanged.
            string timestamp_ = fundingAccounts.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():fundingAccounts.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = fundingAccounts.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = fundingAccounts.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = fundingAccounts.GetInvocationContext().GetRequestor();
            string ID_CUSTOMER = fundingAccounts.GetID_CUSTOMER();






            // The query id and the paging values are forwarded as strings with no parsing or range
            // check here, so a page size of "25" reaches the API call exactly as given.
            string queryId = fundingAccounts.GetQueryId();
            string XOPAYHeaders = fundingAccounts.GetInvocationContext().GetXOPAYHeaders();
            string traceId = fundingAccounts.GetInvocationContext().GetTraceId();
            string pageSize = fundingAccounts.GetPageSize();
            string fromIndex = fundingAccounts.GetFromIndex();
            string toIndex = fundingAccounts.GetToIndex();
            // All these arguments are strings and are matched by position, so swapping two of them
            // would still compile; the order must follow the RetrieveFundingAccountsPage
            // signature.
            ApiResponse<FundingAccountsResponse> apiResponse = api.RetrieveFundingAccountsPage(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR, ID_CUSTOMER,  queryId, XOPAYHeaders, traceId, pageSize, fromIndex, toIndex);

            response = WrapResponse(apiResponse.Data);

            // If WrapResponse yields null, for example when the reply has no body, an empty
            // wrapper is created so the headers and status code below still reach the caller.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.FundingAccounts();

            // Reply headers are turned back into an invocation context, so the caller reads them
            // through the same accessors it used to supply request values.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="FundingAccountsResponse">Object of type 'FundingAccountsResponse'</param>
        /// <returns>Wrapper Response Object of type 'FundingAccounts'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.FundingAccounts WrapResponse(FundingAccountsResponse FundingAccountsResponse)
        {
            // The mapping works through JSON field names: the model is written with the API
            // client's serializer and read back as the wrapper type, so both types must use the
            // same names.
            string responseObj = conf.ApiClient.Serialize(FundingAccountsResponse);

            Landefen.PaymentsApi.Client.Wrappers.FundingAccounts wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.FundingAccounts)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.FundingAccounts));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Null until Process assigns it, and each later call overwrites it.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<RetrieveFundingAccountsPageHandler>();

    }
}
