/*
 * Looks up one funding account for a customer through the payments API. Process builds a per-call
 * Configuration from the FundingAccount's context and endpoint, and passes the funding-account and
 * customer ids with the context headers to GetFundingAccount. It converts the body back to a
 * FundingAccount and attaches the wrapped response headers and status code. WrapResponse uses the
 * conf field, so it only works after Process has set it.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetFundingAccountHandler : Wrappers.Base
    {
        /// <summary>
        /// Holds the configuration for the request in progress; each Process call overwrites it
        /// before WrapResponse reads it.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetFundingAccountHandler>();
        public FundingAccount Process(FundingAccount fundingAccount)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            FundingAccount ret = null;
            // Credentials and auth scheme are read from the invocation context and the base path
            // from the funding account, giving each call its own API client.
            conf = new Configuration
            {
                ClientSigKey = fundingAccount.GetInvocationContext().GetSecret(),
                BasePath = fundingAccount.GetApiEndPoint(),
                ClientApiKey = fundingAccount.GetInvocationContext().GetApiKey(),
                Algorithm = fundingAccount.GetInvocationContext().GetAuthScheme()
            };
            FundingAccountApi fundingAccountApi = new FundingAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + fundingAccount.GetInvocationContext().GetIdempotentRequestKey());
            string channel = fundingAccount.GetInvocationContext().GetChannel();
            string clientKey = fundingAccount.GetInvocationContext().GetClientKey();
            string product = fundingAccount.GetInvocationContext().GetProduct();
            string timestamp = fundingAccount.GetInvocationContext().GetTimestamp();
            // A timestamp is generated only if the context has none.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = fundingAccount.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = fundingAccount.GetInvocationContext().GetRequestorType();
            string requestor = fundingAccount.GetInvocationContext().GetRequestor();
            string iD_FUNDING_ACCOUNT = fundingAccount.GetID_FUNDING_ACCOUNT();
            string iD_CUSTOMER = fundingAccount.GetID_CUSTOMER();
            string xOPAYHeaders = fundingAccount.GetInvocationContext().GetXOPAYHeaders();
            string traceId = fundingAccount.GetInvocationContext().GetTraceId();
            // Arguments follow the fixed order of GetFundingAccount: context headers, then the
            // funding-account id before the customer id, then extra headers and trace id.
            ApiResponse<FundingAccountResponse> resp = fundingAccountApi.GetFundingAccount(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_FUNDING_ACCOUNT, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // Guarantees a non-null result, so the header and status setters below never run on
            // null.
            if (ret == null)
                ret = new FundingAccount(null);
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private FundingAccount WrapResponse(FundingAccountResponse FundingAccountResponse)
        {
            // Maps fields by serializing FundingAccountResponse and reading the text back as a
            // FundingAccount.
            string respString = conf.ApiClient.Serialize(FundingAccountResponse);
            FundingAccount retResponse = (FundingAccount)conf.ApiClient.DeserializeString(respString, typeof(FundingAccount));
            return retResponse;
        }
    }
}
