/*
 * Sends a PBT enrollment change through PaymentEnrollmentApi and returns the outcome as a PBT.
 * Process builds a Configuration from the input's context and endpoint. PopulateBody converts the
 * PBT into a ManagePBTRequest, and WrapResponse converts the PBTEnrollmentResponse back to a PBT.
 * That PBT then receives the wrapped response headers and HTTP status. Both helpers use the conf
 * field, so they depend on Process setting it first.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class ManagePBTEnrollmentHandler : Wrappers.Base
    {
        /// <summary>
        /// Reassigned on every Process call and read by both helpers during that call.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<ManagePBTEnrollmentHandler>();
        public PBT Process(PBT pBT)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(pBT));
            PBT ret = null;
            // Endpoint from the PBT; signing secret, API key and auth scheme from its invocation
            // context.
            conf = new Configuration
            {
                ClientSigKey = pBT.GetInvocationContext().GetSecret(),
                BasePath = pBT.GetApiEndPoint(),
                ClientApiKey = pBT.GetInvocationContext().GetApiKey(),
                Algorithm = pBT.GetInvocationContext().GetAuthScheme()
            };
            PaymentEnrollmentApi paymentEnrollmentApi = new PaymentEnrollmentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + pBT.GetInvocationContext().GetIdempotentRequestKey());
            string channel = pBT.GetInvocationContext().GetChannel();
            string clientKey = pBT.GetInvocationContext().GetClientKey();
            string product = pBT.GetInvocationContext().GetProduct();
            string timestamp = pBT.GetInvocationContext().GetTimestamp();
            // A timestamp is generated only when the context has none.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = pBT.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = pBT.GetInvocationContext().GetRequestorType();
            string requestor = pBT.GetInvocationContext().GetRequestor();
            // Must come after the conf assignment, because PopulateBody serializes through
            // conf.ApiClient.
            ManagePBTRequest req = PopulateBody(pBT);
            string xOPAYHeaders = pBT.GetInvocationContext().GetXOPAYHeaders();
            string traceId = pBT.GetInvocationContext().GetTraceId();
            ApiResponse<PBTEnrollmentResponse> resp = paymentEnrollmentApi.ManagePBTEnrollment(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, req, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // If mapping yields null, an empty PBT is returned so headers and status can still be
            // attached.
            if (ret == null)
                ret = new PBT();
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private ManagePBTRequest PopulateBody(PBT PBT)
        {
            // Builds the request body by serializing the PBT and deserializing the text as
            // ManagePBTRequest.
            string respString = conf.ApiClient.Serialize(PBT);
            ManagePBTRequest retResponse = (ManagePBTRequest)conf.ApiClient.DeserializeString(respString, typeof(ManagePBTRequest));
            return retResponse;
        }
        private PBT WrapResponse(PBTEnrollmentResponse PBTEnrollmentResponse)
        {
            // Maps the enrollment response back to a PBT through the same
            // serialize-then-deserialize step.
            string respString = conf.ApiClient.Serialize(PBTEnrollmentResponse);
            PBT retResponse = (PBT)conf.ApiClient.DeserializeString(respString, typeof(PBT));
            return retResponse;
        }
    }
}
