/*
 * Sends an update for one payment to the payments API and wraps the reply as a Wrappers.Payment.
 * Process first builds a Configuration from the payment's invocation context and stores it in
 * conf. The two private converters then use conf.ApiClient to turn the wrapper into an
 * UpdatePaymentRequest and the PaymentResponse back into a wrapper. The returned wrapper also
 * carries the reply's headers as its invocation context and the HTTP status code.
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
    /// Each Process call overwrites conf, so the converters see the Configuration of the call that
    /// is running.
    /// </summary>
    public class UpdatePaymentHandler : Wrappers.Base
    {

        private static readonly ILog log = LogManager.GetLogger<UpdatePaymentHandler>();

        //
        // Summary:
        //     Process the given Wrappers.Payment request
        //
        // Parameters:
        //   Payment:
        //     The Wrappers.Payment instance to be processed
        //
        // Returns:
        //     Wrappers.Payment instance containing the response from server
        //     in HttpResponse
        public Wrappers.Payment Process(Wrappers.Payment payment)
        {
            string paymentMasked = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            Wrappers.Payment response = null;
            conf = new Configuration()
            {
                ClientSigKey = payment.GetInvocationContext().GetSecret(),
                BasePath = payment.GetApiEndPoint(),
                ClientApiKey = payment.GetInvocationContext().GetApiKey(),
                Algorithm = payment.GetInvocationContext().GetAuthScheme()
            };      
            PaymentApi apiInstance = new PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + payment.GetInvocationContext().GetIdempotentRequestKey());
            string XOPAYAPIChannel = payment.GetInvocationContext().GetChannel();
            string clientKey = payment.GetInvocationContext().GetClientKey();
            string product = payment.GetInvocationContext().GetProduct();
            // A context timestamp that is not null is passed through unchanged; only null makes
            // the handler generate one with CommonUtil.GetTimeStamp().
            string timestamp = (payment.GetInvocationContext().GetTimestamp() != null) ? payment.GetInvocationContext().GetTimestamp() : CommonUtil.GetTimeStamp();
            string idempotentRequestKey = payment.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = payment.GetInvocationContext().GetRequestorType();
            string requestor = payment.GetInvocationContext().GetRequestor();

            // ID_PAYMENT and ID_CUSTOMER are passed to UpdatePayment separately from the body,
            // which is built from the same wrapper.
            string ID_PAYMENT = payment.GetID_PAYMENT();
            string ID_CUSTOMER = payment.GetID_CUSTOMER();
            UpdatePaymentRequest body = PopulateBody(payment);
            string XOPAYHeaders = payment.GetInvocationContext().GetXOPAYHeaders();
            string XOPAYAPITraceID = payment.GetInvocationContext().GetTraceId();
            ApiResponse<PaymentResponse> apiResponse = apiInstance.UpdatePayment(XOPAYAPIChannel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, ID_PAYMENT, ID_CUSTOMER, body, XOPAYHeaders, XOPAYAPITraceID);
            response = WrapResponse(apiResponse.Data);
            // Falls back to a wrapper built with null data when the conversion gives nothing, so
            // the two setters below never run on a null reference.
            if (response == null)
                response = new Wrappers.Payment(null);
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);
            return response;
        }

        private UpdatePaymentRequest PopulateBody(Wrappers.Payment Payment)
        {
            string json = conf.ApiClient.Serialize(Payment);
            UpdatePaymentRequest result = (UpdatePaymentRequest)conf.ApiClient.DeserializeString(json, typeof(UpdatePaymentRequest));
            return result;
        }
        /// <summary>
        /// Converts the API model back into the wrapper type by JSON round trip through the same
        /// ApiClient, which needs conf set by Process.
        /// </summary>
        private Wrappers.Payment WrapResponse(PaymentResponse PaymentResponse)
        {
            string json = conf.ApiClient.Serialize(PaymentResponse);
            Wrappers.Payment result = (Wrappers.Payment)conf.ApiClient.DeserializeString(json, typeof(Wrappers.Payment));
            return result;
        }
        private Configuration conf = null;
    }
}
