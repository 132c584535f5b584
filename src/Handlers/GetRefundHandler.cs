/*
 * Retrieves one refund for a customer from the payments API. Process configures a RefundApi from
 * the input Refund's context and endpoint, and calls GetRefund with the refund and customer ids.
 * It converts the RefundResponse into a Refund carrying the response headers and HTTP status.
 * WrapResponse reads conf, which Process assigns first.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetRefundHandler : Wrappers.Base
    {
        /// <summary>
        /// Rebuilt on every Process call; WrapResponse depends on it being set.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetRefundHandler>();
        public Refund Process(Refund refund)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(refund));
            Refund ret = null;
            // Credentials and auth scheme come from the refund's invocation context, and the base
            // path from the refund.
            conf = new Configuration
            {
                ClientSigKey = refund.GetInvocationContext().GetSecret(),
                BasePath = refund.GetApiEndPoint(),
                ClientApiKey = refund.GetInvocationContext().GetApiKey(),
                Algorithm = refund.GetInvocationContext().GetAuthScheme()
            };
            RefundApi refundApi = new RefundApi(conf);
            log.Info("IdempotentRequestKey ==>> " + refund.GetInvocationContext().GetIdempotentRequestKey());
            string channel = refund.GetInvocationContext().GetChannel();
            string clientKey = refund.GetInvocationContext().GetClientKey();
            string product = refund.GetInvocationContext().GetProduct();
            string timestamp = refund.GetInvocationContext().GetTimestamp();
            // Generates a timestamp only when the context supplies none.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = refund.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = refund.GetInvocationContext().GetRequestorType();
            string requestor = refund.GetInvocationContext().GetRequestor();
            string iD_REFUND = refund.GetID_REFUND();
            string iD_CUSTOMER = refund.GetID_CUSTOMER();
            string xOPAYHeaders = refund.GetInvocationContext().GetXOPAYHeaders();
            string traceId = refund.GetInvocationContext().GetTraceId();
            // The refund id precedes the customer id in this argument list.
            ApiResponse<RefundResponse> resp = refundApi.GetRefund(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_REFUND, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // Ensures a non-null Refund so the headers and status can always be set.
            if (ret == null)
                ret = new Refund(null);
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private Refund WrapResponse(RefundResponse RefundResponse)
        {
            // Converts through the API client's serializer: the response becomes text, which is
            // read back as a Refund.
            string respString = conf.ApiClient.Serialize(RefundResponse);
            Refund retResponse = (Refund)conf.ApiClient.DeserializeString(respString, typeof(Refund));
            return retResponse;
        }
    }
}
