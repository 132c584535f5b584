/*
 * Sends a delete-recorded-payment request and returns a RecordedPayment wrapper that carries only
 * the reply headers and HTTP status. Process builds a per-call Configuration into conf and reads
 * the context header values and the payment ID. It converts the RecordedPayment into a
 * DeleteRecordedPaymentRequest with PopulateBody and calls PaymentApi.DeleteRecordPayment. The
 * reply body is typed as Object and is not read, so no response conversion takes place.
 */
using System;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class DeleteRecordPaymentHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<DeleteRecordPaymentHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.RecordedPayment Process(Landefen.PaymentsApi.Client.Wrappers.RecordedPayment recordedPayment)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(recordedPayment));
            Landefen.PaymentsApi.Client.Wrappers.RecordedPayment response = null;
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = recordedPayment.GetInvocationContext().GetSecret(),

                BasePath = recordedPayment.GetApiEndPoint(),
                ClientApiKey = recordedPayment.GetInvocationContext().GetApiKey(),
				Algorithm = recordedPayment.GetInvocationContext().GetAuthScheme()

            };
            // Deleting a recorded payment goes through PaymentApi, built on this call's
            // Configuration.
            Landefen.PaymentsApi.Client.Api.PaymentApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + recordedPayment.GetInvocationContext().GetIdempotentRequestKey());
				string channel = recordedPayment.GetInvocationContext().GetChannel();
				string clientKey = recordedPayment.GetInvocationContext().GetClientKey();
				string product = recordedPayment.GetInvocationContext().GetProduct();
				string timeStamp = recordedPayment.GetInvocationContext().GetTimestamp();
  				string idemKey = recordedPayment.GetInvocationContext().GetIdempotentRequestKey();
              // Only null is replaced, using CommonUtil.GetTimeStamp.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = recordedPayment.GetInvocationContext().GetRequestorType();
				string requestor = recordedPayment.GetInvocationContext().GetRequestor();
				// Only the payment ID is passed as a separate argument; no customer ID is read.
				string iDPayment = recordedPayment.GetID_PAYMENT();

				Landefen.PaymentsApi.Client.Models.DeleteRecordedPaymentRequest recordedPaymentRequ = PopulateBody(recordedPayment);
				string xOPAYHeaders = recordedPayment.GetInvocationContext().GetXOPAYHeaders();
				string traceId = recordedPayment.GetInvocationContext().GetTraceId();
							
						  
      		// The reply is ApiResponse<Object>, so only its Headers and StatusCode are used below.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Object> apiResponse  =  apiInstance.DeleteRecordPayment(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDPayment ,recordedPaymentRequ   , xOPAYHeaders,traceId);
            // response is still null at this point, so a new empty RecordedPayment is always
            // created.
            if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.RecordedPayment(null);
       // The reply headers become the invocation context of the returned wrapper.
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.DeleteRecordedPaymentRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.RecordedPayment RecordedPayment )
		 {
		   
		   // Serializes the RecordedPayment and deserializes the text as
		   // DeleteRecordedPaymentRequest; PopulateBody relies on conf being set by Process.
		   string recordedPaymentRequestString = conf.ApiClient.Serialize(RecordedPayment);
		   
		   Landefen.PaymentsApi.Client.Models.DeleteRecordedPaymentRequest recordedPaymentReq = (Landefen.PaymentsApi.Client.Models.DeleteRecordedPaymentRequest)conf.ApiClient.DeserializeString(recordedPaymentRequestString,typeof(Landefen.PaymentsApi.Client.Models.DeleteRecordedPaymentRequest));
		   
		   return recordedPaymentReq;
		   
		   }
		   
       
    /// <summary>
    /// Assigned at the start of each Process call and read by PopulateBody.
    /// </summary>
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
