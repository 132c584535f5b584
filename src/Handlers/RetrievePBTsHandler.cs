/*
 * Retrieves the PBT enrollments for a customer, and optionally for one customer account, through
 * the payment enrollment API. The result comes back as a PBTs wrapper. Process builds a
 * Configuration from the wrapper, stores it in the conf field, collects the header and id values
 * and makes one call. WrapResponse maps the reply model onto the wrapper through a JSON round trip
 * using conf, so Process must set that field first. The reply's headers and status code are copied
 * onto the result.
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
    /// This handler process the request for 'RetrievePBTs'
    /// </summary>
    public class RetrievePBTsHandler : Base 
    {
        /// <summary>
        /// Process method for request handler 'RetrievePBTsHandler'. 
        /// </summary>
        /// <param name="PBTs">Wrapper Object of type 'PBTs'</param>
        /// <returns>Wrapper Response Object of type 'PBTs'</returns>
        public Landefen.PaymentsApi.Client.Wrappers.PBTs Process(Landefen.PaymentsApi.Client.Wrappers.PBTs pBTs)
        {
            string logRequest = CommonUtil.MaskData(JsonConvert.SerializeObject(pBTs));

            Landefen.PaymentsApi.Client.Wrappers.PBTs response = null;

            // The configuration is rebuilt per call from the request's credentials, endpoint and
            // auth scheme, and WrapResponse depends on it.
            conf = new Configuration
            {
                ClientSigKey = pBTs.GetInvocationContext().GetSecret(),
                BasePath = pBTs.GetApiEndPoint(),
                ClientApiKey = pBTs.GetInvocationContext().GetApiKey(),
                Algorithm = pBTs.GetInvocationContext().GetAuthScheme()
            };

            Landefen.PaymentsApi.Client.Api.PaymentEnrollmentApi api = new Landefen.PaymentsApi.Client.Api.PaymentEnrollmentApi(conf);

            log.Info("IdempotentRequestKey ==>> " + pBTs.GetInvocationContext().GetIdempotentRequestKey());

            string channel = pBTs.GetInvocationContext().GetChannel();
            string clientKey_ = pBTs.GetInvocationContext().GetClientKey();
            string product = pBTs.GetInvocationContext().GetProduct();
            // A null timestamp gets a generated one from CommonUtil.GetTimeStamp(); any other
            // value, including an empty string, is passed on as is.
            string timestamp_ = pBTs.GetInvocationContext().GetTimestamp()==null?CommonUtil.GetTimeStamp():pBTs.GetInvocationContext().GetTimestamp();
            string xOPAYIDEMPOTENTREQUESTKEY = pBTs.GetInvocationContext().GetIdempotentRequestKey();
            string xOPAYREQUESTORTYPE = pBTs.GetInvocationContext().GetRequestorType();
            string xOPAYREQUESTOR = pBTs.GetInvocationContext().GetRequestor();
            string idCustomer = pBTs.GetIdCustomer();
            string XOPAYHeaders = pBTs.GetInvocationContext().GetXOPAYHeaders();
            string traceId = pBTs.GetInvocationContext().GetTraceId();
            // The customer account id is passed through unchanged, so a null here reaches the API
            // call as null.
            string idCustomerAccount = pBTs.GetIdCustomerAccount();
            // Every argument is a string and is matched by position, so the order must follow the
            // RetrievePBTs signature.
            ApiResponse<PBTEnrollmentsResponse> apiResponse = api.RetrievePBTs(channel, clientKey_, product, timestamp_, xOPAYIDEMPOTENTREQUESTKEY, xOPAYREQUESTORTYPE, xOPAYREQUESTOR, idCustomer,  XOPAYHeaders, traceId, idCustomerAccount);

            response = WrapResponse(apiResponse.Data);

            // A null result from WrapResponse is replaced with an empty wrapper, so setting the
            // headers and status code cannot hit a null reference.
            if (response == null) response = new Landefen.PaymentsApi.Client.Wrappers.PBTs();

            // The reply headers are exposed to the caller as an invocation context, next to the
            // HTTP status code.
            response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
            response.SetHttpStatusCode(apiResponse.StatusCode);

            return response;
        }

        

        /// <summary>
        /// This method wraps the response
        /// </summary>
        /// <param name="PBTEnrollmentsResponse">Object of type 'PBTEnrollmentsResponse'</param>
        /// <returns>Wrapper Response Object of type 'PBTs'</returns>
        private Landefen.PaymentsApi.Client.Wrappers.PBTs WrapResponse(PBTEnrollmentsResponse PBTEnrollmentsResponse)
        {
            // The reply is serialized and read back as the wrapper type, so fields carry over only
            // where both types share JSON names.
            string responseObj = conf.ApiClient.Serialize(PBTEnrollmentsResponse);

            Landefen.PaymentsApi.Client.Wrappers.PBTs wrapperResponseObj = (Landefen.PaymentsApi.Client.Wrappers.PBTs)conf.ApiClient.DeserializeString(responseObj, typeof(Landefen.PaymentsApi.Client.Wrappers.PBTs));

            return wrapperResponseObj;
        }

        /// <summary>
        /// Assigned at the start of Process and read by WrapResponse; it is null before the first
        /// call.
        /// </summary>
        Configuration conf = null;
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<RetrievePBTsHandler>();

    }
}
