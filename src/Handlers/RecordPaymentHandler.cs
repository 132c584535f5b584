/*
 * Records a payment through PaymentApi. Process copies the caller's RecordedPayment into a
 * RecordPaymentRequest and sends it with header values read from the payment's invocation context.
 * It then converts the RecordedPaymentResponse back into a RecordedPayment. Both conversions use
 * conf.ApiClient, so conf has to be assigned in Process before PopulateBody or WrapResponse is
 * called. The returned object carries the response headers and HTTP status code even when the body
 * converts to null.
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
    public class RecordPaymentHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RecordPaymentHandler>();
        /// <summary>
        /// Process builds this from the incoming payment on every call. The private converters read
        /// its ApiClient, so they only work after Process has assigned it.
        /// </summary>
        private Configuration conf = null;
        public RecordedPayment Process(RecordedPayment recordedPayment)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(recordedPayment));
            RecordedPayment output = null;
            // The signing key, API key, auth scheme and base path all come from the request
            // object, so one handler can target a different endpoint or credentials on each call.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = recordedPayment.GetInvocationContext().GetSecret(),
                BasePath = recordedPayment.GetApiEndPoint(),
                ClientApiKey = recordedPayment.GetInvocationContext().GetApiKey(),
                Algorithm = recordedPayment.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.PaymentApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + recordedPayment.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = recordedPayment.GetInvocationContext().GetChannel();
            var ClientKey = recordedPayment.GetInvocationContext().GetClientKey();
            var Product = recordedPayment.GetInvocationContext().GetProduct();
            var TimeStamp = recordedPayment.GetInvocationContext().GetTimestamp();
            // When the context holds no timestamp, the value from CommonUtil.GetTimeStamp() is
            // sent. A timestamp the caller supplies is passed through unchanged.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = recordedPayment.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = recordedPayment.GetInvocationContext().GetRequestorType();
            var Requestor = recordedPayment.GetInvocationContext().GetRequestor();
            var RecordPaymentRequest_ = PopulateBody(recordedPayment);
            var XOPAYHeaders = recordedPayment.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = recordedPayment.GetInvocationContext().GetTraceId();
            // The arguments are positional and must follow RecordPayment's parameter order.
            // Swapping two values of the same type would still compile.
            ApiResponse<RecordedPaymentResponse> restResponse = apiInstance.RecordPayment(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,RecordPaymentRequest_,XOPAYHeaders,TraceId);
            output = WrapResponse(restResponse.Data);
            // If the body converts to null, an empty RecordedPayment takes its place, so the
            // header and status steps below always have an object to write to.
            if (output == null) output = new RecordedPayment(null);
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Serializes the wrapper with the ApiClient and reads the text back as a
        /// RecordPaymentRequest. Only properties whose serialized names match carry over.
        /// </summary>
        private RecordPaymentRequest PopulateBody(RecordedPayment RecordedPayment)
        {
            var str = conf.ApiClient.Serialize(RecordedPayment);
            RecordPaymentRequest output = (RecordPaymentRequest)conf.ApiClient.DeserializeString(str, typeof(RecordPaymentRequest)) ;
            return output;
        }
        /// <summary>
        /// Does the reverse of PopulateBody. The response model is serialized and read back as a
        /// RecordedPayment, with serialized names linking the two types.
        /// </summary>
        private RecordedPayment WrapResponse(RecordedPaymentResponse RecordedPaymentResponse)
        {
            var str = conf.ApiClient.Serialize(RecordedPaymentResponse);
            RecordedPayment output = (RecordedPayment)conf.ApiClient.DeserializeString(str, typeof(RecordedPayment));
            return output;
        }
    }
}
