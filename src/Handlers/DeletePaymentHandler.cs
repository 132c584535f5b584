/*
 * Sends a delete-payment request and returns the outcome as a Payment wrapper. Process stores a
 * per-call Configuration in conf and collects the context header values and the payment and
 * customer IDs. It builds a DeletePaymentRequest with PopulateBody and calls
 * PaymentApi.DeletePayment. WrapResponse maps the DeleteResponse data onto a Payment, and the
 * reply headers and HTTP status are set on it.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class DeletePaymentHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<DeletePaymentHandler>();

        /// <summary>
        /// Exceptions from the API call or from either conversion propagate, since nothing here
        /// catches them. A normal return is always a non-null Payment.
        /// </summary>
        public Landefen.PaymentsApi.Client.Wrappers.Payment Process(Landefen.PaymentsApi.Client.Wrappers.Payment payment)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(payment));
            Landefen.PaymentsApi.Client.Wrappers.Payment response = null;
            // conf must be assigned before PopulateBody and WrapResponse run, because both call
            // conf.ApiClient.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = payment.GetInvocationContext().GetSecret(),

                BasePath = payment.GetApiEndPoint(),
                ClientApiKey = payment.GetInvocationContext().GetApiKey(),
				Algorithm = payment.GetInvocationContext().GetAuthScheme()

            };
            Landefen.PaymentsApi.Client.Api.PaymentApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);
            log.Info("IdempotentRequestKey ==>> " + payment.GetInvocationContext().GetIdempotentRequestKey());
				string channel = payment.GetInvocationContext().GetChannel();
				string clientKey = payment.GetInvocationContext().GetClientKey();
				string product = payment.GetInvocationContext().GetProduct();
				string timeStamp = payment.GetInvocationContext().GetTimestamp();
  				string idemKey = payment.GetInvocationContext().GetIdempotentRequestKey();
              // Only a null timestamp is replaced, using CommonUtil.GetTimeStamp.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = payment.GetInvocationContext().GetRequestorType();
				string requestor = payment.GetInvocationContext().GetRequestor();
				// The payment and customer IDs are read off the wrapper and passed to
				// DeletePayment as arguments of their own.
				string iDPayment = payment.GetID_PAYMENT();
				string iDCustomer = payment.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.DeletePaymentRequest paymentRequ = PopulateBody(payment);
				string xOPAYHeaders = payment.GetInvocationContext().GetXOPAYHeaders();
				string traceId = payment.GetInvocationContext().GetTraceId();
							
						  
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.DeleteResponse> apiResponse  = apiInstance.DeletePayment(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDPayment ,iDCustomer ,paymentRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.Payment(null);
       // The reply headers, wrapped by conf.ApiClient, replace the invocation context the request
       // carried.
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.DeletePaymentRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.Payment Payment )
		 {
		   
		   // Serializes the Payment and deserializes it as DeletePaymentRequest; the explicit cast
		   // throws InvalidCastException if another type is returned.
		   string paymentRequestString = conf.ApiClient.Serialize(Payment);
		   
		   Landefen.PaymentsApi.Client.Models.DeletePaymentRequest paymentReq = (Landefen.PaymentsApi.Client.Models.DeletePaymentRequest)conf.ApiClient.DeserializeString(paymentRequestString,typeof(Landefen.PaymentsApi.Client.Models.DeletePaymentRequest));
		   
		   return paymentReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.Payment WrapResponse( Landefen.PaymentsApi.Client.Models.DeleteResponse DeleteResponse )
		 {
		   
		   // Converts a DeleteResponse to the Payment wrapper by serializing it and reading the
		   // text back, so the caller gets a Payment rather than the delete reply type.
		   string paymentResponseString = conf.ApiClient.Serialize(DeleteResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.Payment paymentResp = (Landefen.PaymentsApi.Client.Wrappers.Payment)conf.ApiClient.DeserializeString(paymentResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.Payment));
		   
		   return paymentResp;
		   
		   }
		   
       
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
