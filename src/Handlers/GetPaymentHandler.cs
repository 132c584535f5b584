/*
 * Retrieves a payment by payment and customer id. Process configures a PaymentApi from the input
 * Payment's context and endpoint, makes the GetPayment call, and maps the PaymentResponse to a
 * Payment. It then attaches the wrapped response headers and HTTP status. WrapResponse relies on
 * the conf field that Process assigns just before.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class GetPaymentHandler : Wrappers.Base
    {
        /// <summary>
        /// Set at the start of each Process call; WrapResponse uses its ApiClient for conversion.
        /// </summary>
        private Configuration conf = null;
        private static readonly ILog log = LogManager.GetLogger<GetPaymentHandler>();
        public Payment Process(Payment payment)
        {
            string json = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            Payment ret = null;
            // Built fresh per call from the payment's endpoint and its invocation context's
            // secret, API key and auth scheme.
            conf = new Configuration
            {
                ClientSigKey = payment.GetInvocationContext().GetSecret(),
                BasePath = payment.GetApiEndPoint(),
                ClientApiKey = payment.GetInvocationContext().GetApiKey(),
                Algorithm = payment.GetInvocationContext().GetAuthScheme()
            };
            PaymentApi paymentApi = new PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + payment.GetInvocationContext().GetIdempotentRequestKey());
            string channel = payment.GetInvocationContext().GetChannel();
            string clientKey = payment.GetInvocationContext().GetClientKey();
            string product = payment.GetInvocationContext().GetProduct();
            string timestamp = payment.GetInvocationContext().GetTimestamp();
            // A missing timestamp is filled with a generated one.
            if (timestamp == null)
            {
                timestamp = CommonUtil.GetTimeStamp();
            }
            string idempotentRequest = payment.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = payment.GetInvocationContext().GetRequestorType();
            string requestor = payment.GetInvocationContext().GetRequestor();
            string iD_PAYMENT = payment.GetID_PAYMENT();
            string iD_CUSTOMER = payment.GetID_CUSTOMER();
            string xOPAYHeaders = payment.GetInvocationContext().GetXOPAYHeaders();
            string traceId = payment.GetInvocationContext().GetTraceId();
            // The payment id precedes the customer id in this call's argument list.
            ApiResponse<PaymentResponse> resp = paymentApi.GetPayment(channel, clientKey, product, timestamp, idempotentRequest, requestorType, requestor, iD_PAYMENT, iD_CUSTOMER, xOPAYHeaders, traceId);
            ret = WrapResponse(resp.Data);
            // When mapping gives null, an empty Payment is returned instead, still carrying
            // headers and status.
            if (ret == null)
                ret = new Payment(null);
            ret.SetInvocationContext(conf.ApiClient.WrapHeaders(resp.Headers));
            ret.SetHttpStatusCode(resp.StatusCode);
            return ret;
        }
        private Payment WrapResponse(PaymentResponse PaymentResponse)
        {
            // Serializes the response and deserializes it as Payment, so fields transfer by
            // matching serialized names.
            string respString = conf.ApiClient.Serialize(PaymentResponse);
            Payment retResponse = (Payment)conf.ApiClient.DeserializeString(respString, typeof(Payment));
            return retResponse;
        }
    }
}
