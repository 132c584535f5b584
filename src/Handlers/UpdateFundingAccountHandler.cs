/*
 * Sends an update for one funding account to the payments API and turns the reply back into a
 * Wrappers.FundingAccount. Process reads credentials, endpoint and header values from the
 * request's invocation context and builds a Configuration that it keeps in the conf field. It then
 * converts the wrapper into an UpdateFundingAccountRequest through a JSON round trip and calls
 * FundingAccountApi. It converts the response data the same way and attaches the reply's headers
 * and HTTP status code. PopulateBody and WrapResponse read conf, so they only work after Process
 * has set it.
 */
using System.Linq;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Models;
using Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Landefen.PaymentsApi.Client.Handlers
{
    /// <summary>
    /// A handler instance holds the Configuration of its latest Process call, and each call
    /// replaces the one before it.
    /// </summary>
    public class UpdateFundingAccountHandler : Wrappers.Base
    {

        private static readonly ILog log = LogManager.GetLogger<UpdateFundingAccountHandler>();

        //
        // Summary:
        //     Process the given Wrappers.FundingAccount request
        //
        // Parameters:
        //   FundingAccount:
        //     The Wrappers.FundingAccount instance to be processed
        //
        // Returns:
        //     Wrappers.FundingAccount instance containing the response from server
        //     in HttpResponse
        public Wrappers.FundingAccount Process(Wrappers.FundingAccount fundingAccount)
        {
            string fundingAccountMasked = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            Wrappers.FundingAccount response = null;
            // Built per call from the request's own invocation context, so requests with different
            // keys, endpoints or auth schemes can pass through the same handler one after another.
            conf = new Configuration()
            {
                ClientSigKey = fundingAccount.GetInvocationContext().GetSecret(),
                BasePath = fundingAccount.GetApiEndPoint(),
                ClientApiKey = fundingAccount.GetInvocationContext().GetApiKey(),
                Algorithm = fundingAccount.GetInvocationContext().GetAuthScheme()
            };      
            FundingAccountApi apiInstance = new FundingAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + fundingAccount.GetInvocationContext().GetIdempotentRequestKey());
            string XOPAYAPIChannel = fundingAccount.GetInvocationContext().GetChannel();
            string clientKey = fundingAccount.GetInvocationContext().GetClientKey();
            string product = fundingAccount.GetInvocationContext().GetProduct();
            // Only a null timestamp is replaced by CommonUtil.GetTimeStamp(); an empty string from
            // the context is sent as it is.
            string timestamp = (fundingAccount.GetInvocationContext().GetTimestamp() != null) ? fundingAccount.GetInvocationContext().GetTimestamp() : CommonUtil.GetTimeStamp();
            string idempotentRequestKey = fundingAccount.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = fundingAccount.GetInvocationContext().GetRequestorType();
            string requestor = fundingAccount.GetInvocationContext().GetRequestor();

            string ID_FUNDING_ACCOUNT = fundingAccount.GetID_FUNDING_ACCOUNT();
            string ID_CUSTOMER = fundingAccount.GetID_CUSTOMER();
            // Must come after conf is assigned, because PopulateBody serializes through
            // conf.ApiClient.
            UpdateFundingAccountRequest body = PopulateBody(fundingAccount);
            string XOPAYHeaders = fundingAccount.GetInvocationContext().GetXOPAYHeaders();
            string XOPAYAPITraceID = fundingAccount.GetInvocationContext().GetTraceId();
            ApiResponse<FundingAccountResponse> apiResponse = apiInstance.UpdateFundingAccount(XOPAYAPIChannel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, ID_FUNDING_ACCOUNT, ID_CUSTOMER, body, XOPAYHeaders, XOPAYAPITraceID);
            response = WrapResponse(apiResponse.Data);
            // If WrapResponse yields null, an empty wrapper takes its place, so the caller still
            // receives the headers and status code set below.
            if (response == null)
                response = new Wrappers.FundingAccount(null);
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);
            return response;
        }

        /// <summary>
        /// Serializes the wrapper to JSON and reads that JSON back as UpdateFundingAccountRequest,
        /// so the two types are matched by their serialized property names.
        /// </summary>
        private UpdateFundingAccountRequest PopulateBody(Wrappers.FundingAccount FundingAccount)
        {
            string json = conf.ApiClient.Serialize(FundingAccount);
            UpdateFundingAccountRequest result = (UpdateFundingAccountRequest)conf.ApiClient.DeserializeString(json, typeof(UpdateFundingAccountRequest));
            return result;
        }
        private Wrappers.FundingAccount WrapResponse(FundingAccountResponse FundingAccountResponse)
        {
            string json = conf.ApiClient.Serialize(FundingAccountResponse);
            Wrappers.FundingAccount result = (Wrappers.FundingAccount)conf.ApiClient.DeserializeString(json, typeof(Wrappers.FundingAccount));
            return result;
        }
        private Configuration conf = null;
    }
}
