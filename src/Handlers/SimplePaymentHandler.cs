/*
 * Submits a single payment through the payment API and returns the outcome as a SimplePayment
 * wrapper. Process builds a Configuration from the wrapper and stores it in the conf field.
 * PopulateBody then converts the same wrapper into the request model, and Process sends it with
 * the header values and the save-funding-account flag. WrapResponse converts the reply model back
 * into the wrapper type. Both conversions are JSON round trips that read conf, so they must run
 * after the configuration is set. The reply's headers and status code are copied onto the result.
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
    /// This handler process the request for 'SimplePayment'
    /// </summary>
    public class SimplePaymentHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'SimplePaymentHandler'. 
        /// </summary>
        /// <param name="SimplePayment">Wrapper Object of type 'SimplePayment'</param>
        /// <returns>Wrapper Response Object of type 'SimplePayment'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.SimplePayment Process(Landefen.PaymentsApi.Client.Wrappers.SimplePayment simplePayment)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(simplePayment));

            Landefen.PaymentsApi.Client.Wrappers.SimplePayment response = null;

            // Built fresh per call from the request's credentials and endpoint; PopulateBody and
            // WrapResponse both read this field, so it must be set before either runs.
            conf = new Configuration
            {
                ClientSigKey = simplePayment.GetInvocationContext().GetSecret(),
                BasePath = simplePayment.GetApiEndPoint(),
                ClientApiKey = simplePayment.GetInvocationContext().GetApiKey(),
                Algorithm = simplePayment.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.PaymentApi api = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);

            log.Info("IdempotentRequestKey ==>> " + simplePayment.GetInvocationContext().GetIdempotentRequestKey());

            string channel = simplePayment.GetInvocationContext().GetChannel();
            string clientKey_ = simplePayment.GetInvocationContext().GetClientKey();
            string product = simplePayment.GetInvocationContext().GetProduct();
            // A null timestamp is replaced by CommonUtil.GetTimeStamp(); other values are sent
            // unchanged.
            string timestamp_ = simplePayment.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():simplePayment.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = simplePayment.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = simplePayment.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = simplePayment.GetInvocationContext().GetRequestor();
            // The request body comes from the same wrapper that supplies the header values,
            // serialized and read back as the request model; this call works only because conf is
            // already set.
            var body = PopulateBody(simplePayment);
            string XOPAYHeaders = simplePayment.GetInvocationContext().GetXOPAYHeaders();
            string traceId = simplePayment.GetInvocationContext().GetTraceId();
            // The save-funding-account flag is a string passed through as given; it is not
            // converted to a boolean here.
            string saveFundingAccount = simplePayment.GetSaveFundingAccount();
            // The arguments are matched by position and most are strings, so the order must follow
            // the SimplePayment signature.
            ApiResponse<SimplePaymentResponse> apiResponse = api.SimplePayment(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR, body,  XOPAYHeaders, traceId, saveFundingAccount);

            response = WrapResponse(apiResponse.Data);

            // If the reply cannot be wrapped and WrapResponse yields null, an empty wrapper is
            // used so headers and status code still get returned.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.SimplePayment();

            // The reply headers are exposed as an invocation context, alongside the HTTP status
            // code.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        /// <summary>
        /// This method is used to transform the request received from the consumer to request supported by LOB.
        /// </summary>
        /// <param name="SimplePayment">Object of type 'SimplePayment'</param>
        /// <returns>Request Object of type 'SimplePaymentRequest'</returns>
         private Landefen.PaymentsApi.Client.Models.SimplePaymentRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.SimplePayment SimplePayment)
        {
            // The wrapper is serialized with the API client's serializer and read back as
            // SimplePaymentRequest, so only values whose JSON names match the request model end up
            // in the body.
            string inputJson = conf.ApiClient.Serialize(SimplePayment);

            Landefen.PaymentsApi.Client.Models.SimplePaymentRequest request = (Landefen.PaymentsApi.Client.Models.SimplePaymentRequest)conf.ApiClient.DeserializeString(inputJson, typeof(Landefen.PaymentsApi.Client.Models.SimplePaymentRequest));

            return request;
        }
        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="SimplePaymentResponse">Object of type 'SimplePaymentResponse'</param>
        /// <returns>Wrapper Response Object of type 'SimplePayment'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.SimplePayment WrapResponse(SimplePaymentResponse SimplePaymentResponse)
        {
            // The reply model becomes the wrapper by the same route: serialize, then read back as
            // SimplePayment.
            string responseObj = conf.ApiClient.Serialize(SimplePaymentResponse);

            Landefen.PaymentsApi.Client.Wrappers.SimplePayment wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.SimplePayment)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.SimplePayment));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Null until Process assigns it; PopulateBody and WrapResponse both depend on it.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<SimplePaymentHandler>();

    }
}
