/*
 * Retrieves a fee payment through PaymentApi. Process reads credentials, endpoint and header
 * values from the FeePayment's invocation context, and reads ID_FEE and ID_CUSTOMER from the
 * object. These are sent with no request body. WrapResponse converts the PaymentResponse into a
 * FeePayment, which receives the reply headers and HTTP status code. WrapResponse relies on the
 * conf field set earlier in Process.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;
using Common.Logging;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Handlers
{
    public class RetrieveFeePaymentHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RetrieveFeePaymentHandler>();
        /// <summary>
        /// Process assigns this on each call. WrapResponse reads its ApiClient and so depends on
        /// that assignment.
        /// </summary>
        private Configuration conf = null;
        public FeePayment Process(FeePayment feePayment)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(feePayment));
            FeePayment output = null;
            // The signing key, API key, auth scheme and base path all come from the FeePayment
            // passed in.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = feePayment.GetInvocationContext().GetSecret(),
                BasePath = feePayment.GetApiEndPoint(),
                ClientApiKey = feePayment.GetInvocationContext().GetApiKey(),
                Algorithm = feePayment.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.PaymentApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + feePayment.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = feePayment.GetInvocationContext().GetChannel();
            var ClientKey = feePayment.GetInvocationContext().GetClientKey();
            var Product = feePayment.GetInvocationContext().GetProduct();
            var TimeStamp = feePayment.GetInvocationContext().GetTimestamp();
            // A null timestamp is replaced with CommonUtil.GetTimeStamp(). Otherwise the caller's
            // value is sent.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = feePayment.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = feePayment.GetInvocationContext().GetRequestorType();
            var Requestor = feePayment.GetInvocationContext().GetRequestor();
            var ID_FEE = feePayment.GetID_FEE();
            var ID_CUSTOMER = feePayment.GetID_CUSTOMER();
            var XOPAYHeaders = feePayment.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = feePayment.GetInvocationContext().GetTraceId();
            // The arguments are positional and must follow RetrieveFeePayment's order, with ID_FEE
            // before ID_CUSTOMER.
            ApiResponse<PaymentResponse> restResponse = apiInstance.RetrieveFeePayment(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_FEE,ID_CUSTOMER,XOPAYHeaders,TraceId);
            output = WrapResponse(restResponse.Data);
            // If the response converts to null, an empty FeePayment takes its place so the headers
            // and status code are still returned.
            if (output == null) output = new FeePayment(null);
            // The response headers are wrapped into the result's invocation context.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Serializes the PaymentResponse with conf.ApiClient and reads it back as a FeePayment,
        /// matching fields by their serialized names.
        /// </summary>
        private FeePayment WrapResponse(PaymentResponse PaymentResponse)
        {
            var str = conf.ApiClient.Serialize(PaymentResponse);
            FeePayment output = (FeePayment)conf.ApiClient.DeserializeString(str, typeof(FeePayment));
            return output;
        }
    }
}
