/*
 * Sends an update for one payment setup to the payments API and returns the reply as a
 * Wrappers.PaymentSetup. Process takes the secret, API key, auth scheme and endpoint from the
 * request to build the Configuration held in conf. It then collects the channel, client key,
 * product, timestamp, idempotent key, requestor and trace values as call arguments. The wrapper is
 * turned into an UpdatePaymentSetupRequest through a JSON round trip, and the reply is wrapped the
 * same way with its headers and status code attached.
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
    /// The conf field ties Process to its two private converters: it is set at the start of each
    /// Process call and read by both.
    /// </summary>
    public class UpdatePaymentSetupHandler : Wrappers.Base
    {

        private static readonly ILog log = LogManager.GetLogger<UpdatePaymentSetupHandler>();

        //
        // Summary:
        //     Process the given Wrappers.PaymentSetup request
        //
        // Parameters:
        //   PaymentSetup:
        //     The Wrappers.PaymentSetup instance to be processed
        //
        // Returns:
        //     Wrappers.PaymentSetup instance containing the response from server
        //     in HttpResponse
        public Wrappers.PaymentSetup Process(Wrappers.PaymentSetup paymentSetup)
        {
            string paymentSetupMasked = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            Wrappers.PaymentSetup response = null;
            // The signing key, API key and algorithm all come from the same invocation context
            // that supplies the header values below.
            conf = new Configuration()
            {
                ClientSigKey = paymentSetup.GetInvocationContext().GetSecret(),
                BasePath = paymentSetup.GetApiEndPoint(),
                ClientApiKey = paymentSetup.GetInvocationContext().GetApiKey(),
                Algorithm = paymentSetup.GetInvocationContext().GetAuthScheme()
            };      
            PaymentSetupApi apiInstance = new PaymentSetupApi(conf);
            log.Info("IdempotentRequestKey ==>> " + paymentSetup.GetInvocationContext().GetIdempotentRequestKey());
            string XOPAYAPIChannel = paymentSetup.GetInvocationContext().GetChannel();
            string clientKey = paymentSetup.GetInvocationContext().GetClientKey();
            string product = paymentSetup.GetInvocationContext().GetProduct();
            // For example, if the context holds no timestamp (null), CommonUtil.GetTimeStamp()
            // supplies one for this call; otherwise the context value is used.
            string timestamp = (paymentSetup.GetInvocationContext().GetTimestamp() != null) ? paymentSetup.GetInvocationContext().GetTimestamp() : CommonUtil.GetTimeStamp();
            string idempotentRequestKey = paymentSetup.GetInvocationContext().GetIdempotentRequestKey();
            string requestorType = paymentSetup.GetInvocationContext().GetRequestorType();
            string requestor = paymentSetup.GetInvocationContext().GetRequestor();

            string ID_PAYMENT_SETUP = paymentSetup.GetID_PAYMENT_SETUP();
            string ID_CUSTOMER = paymentSetup.GetID_CUSTOMER();
            // Relies on conf being assigned above, since PopulateBody uses conf.ApiClient for the
            // JSON round trip.
            UpdatePaymentSetupRequest body = PopulateBody(paymentSetup);
            string XOPAYHeaders = paymentSetup.GetInvocationContext().GetXOPAYHeaders();
            string XOPAYAPITraceID = paymentSetup.GetInvocationContext().GetTraceId();
            ApiResponse<PaymentSetupResponse> apiResponse = apiInstance.UpdatePaymentSetup(XOPAYAPIChannel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, ID_PAYMENT_SETUP, ID_CUSTOMER, body, XOPAYHeaders, XOPAYAPITraceID);
            response = WrapResponse(apiResponse.Data);
            // A null result from WrapResponse is swapped for an empty wrapper, so callers can
            // still read the status code and headers.
            if (response == null)
                response = new Wrappers.PaymentSetup(null);
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);
            return response;
        }

        /// <summary>
        /// The wrapper and UpdatePaymentSetupRequest are matched by their serialized JSON property
        /// names.
        /// </summary>
        private UpdatePaymentSetupRequest PopulateBody(Wrappers.PaymentSetup PaymentSetup)
        {
            string json = conf.ApiClient.Serialize(PaymentSetup);
            UpdatePaymentSetupRequest result = (UpdatePaymentSetupRequest)conf.ApiClient.DeserializeString(json, typeof(UpdatePaymentSetupRequest));
            return result;
        }
        private Wrappers.PaymentSetup WrapResponse(PaymentSetupResponse PaymentSetupResponse)
        {
            string json = conf.ApiClient.Serialize(PaymentSetupResponse);
            Wrappers.PaymentSetup result = (Wrappers.PaymentSetup)conf.ApiClient.DeserializeString(json, typeof(Wrappers.PaymentSetup));
            return result;
        }
        /// <summary>
        /// Starts as null and stays null until Process runs.
        /// </summary>
        private Configuration conf = null;
    }
}
