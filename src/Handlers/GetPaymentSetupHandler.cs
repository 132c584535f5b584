/*
 * Fetches a payment setup for a customer from the payments API. Process builds a Configuration
 * from the PaymentSetup's invocation context and endpoint, and passes the context values with the
 * setup and customer ids to GetPaymentSetup. It maps the response back into a PaymentSetup. The
 * returned object also holds the response headers, wrapped as an invocation context, and the HTTP
 * status code. WrapResponse needs conf, which only Process sets.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetPaymentSetupHandler : Wrappers.Base
    {
        /// <summary>
        /// Overwritten by each Process call and read by WrapResponse during that same call.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetPaymentSetupHandler>();
        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            PaymentSetup ret = null;
            // Signing secret, API key and scheme come from the invocation context; the base path
            // comes from the payment setup, so endpoints can differ per request.
            conf = new Configuration
            {
                ClientSigKey = paymentSetup.GetInvocationContext().GetSecret(),
                BasePath = paymentSetup.GetApiEndPoint(),
                ClientApiKey = paymentSetup.GetInvocationContext().GetApiKey(),
                Algorithm = paymentSetup.GetInvocationContext().GetAuthScheme()
            };
            PaymentSetupApi paymentSetupApi = new PaymentSetupApi(conf);
            log.Info("IdempotentRequestKey ==>> " + paymentSetup.GetInvocationContext().GetIdempotentRequestKey());
            string channel = paymentSetup.GetInvocationContext().GetChannel();
            string clientKey = paymentSetup.GetInvocationContext().GetClientKey();
            string product = paymentSetup.GetInvocationContext().GetProduct();
            string timestamp = paymentSetup.GetInvocationContext().GetTimestamp();
            // Only a null timestamp triggers generation; other values pass through unchanged.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = paymentSetup.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = paymentSetup.GetInvocationContext().GetRequestorType();
            string requestor = paymentSetup.GetInvocationContext().GetRequestor();
            string iD_PAYMENT_SETUP = paymentSetup.GetID_PAYMENT_SETUP();
            string iD_CUSTOMER = paymentSetup.GetID_CUSTOMER();
            string xOPAYHeaders = paymentSetup.GetInvocationContext().GetXOPAYHeaders();
            string traceId = paymentSetup.GetInvocationContext().GetTraceId();
            ApiResponse<PaymentSetupResponse> resp = paymentSetupApi.GetPaymentSetup(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_PAYMENT_SETUP, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // Replaces a null mapping result with an empty PaymentSetup so the setters below have
            // a target.
            if (ret == null)
                ret = new PaymentSetup(null);
            // Response headers become the result's invocation context through the same API client
            // that made the call.
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private PaymentSetup WrapResponse(PaymentSetupResponse PaymentSetupResponse)
        {
            // Field mapping is done by serializing PaymentSetupResponse and deserializing that
            // text as a PaymentSetup.
            string respString = conf.ApiClient.Serialize(PaymentSetupResponse);
            PaymentSetup retResponse = (PaymentSetup)conf.ApiClient.DeserializeString(respString, typeof(PaymentSetup));
            return retResponse;
        }
    }
}
