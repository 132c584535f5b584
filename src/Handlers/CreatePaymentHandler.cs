/*
 * Sends a create-payment request and returns the reply as a Payment wrapper. Process builds a
 * per-call Configuration into conf and reads the header values and the customer ID from the
 * wrapper. It converts the wrapper into a CreatePaymentRequest with PopulateBody and calls
 * PaymentApi.CreatePayment. WrapResponse turns the PaymentResponse data back into a Payment, and
 * the reply headers and HTTP status are set on it before it is returned.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class CreatePaymentHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<CreatePaymentHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.Payment Process(Landefen.PaymentsApi.Client.Wrappers.Payment payment)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(payment));
            Landefen.PaymentsApi.Client.Wrappers.Payment response = null;
            // conf is overwritten here on every call; PopulateBody and WrapResponse read it, so
            // they must run after this assignment.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = payment.GetInvocationContext().GetSecret(),

                BasePath = payment.GetApiEndPoint(),
                ClientApiKey = payment.GetInvocationContext().GetApiKey(),
				Algorithm = payment.GetInvocationContext().GetAuthScheme()

            };
            Landefen.PaymentsApi.Client.Api.PaymentApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentApi(conf);
            // Logs the idempotent request key at Info level before the call is made.
            log.Info("IdempotentRequestKey ==>> " + payment.GetInvocationContext().GetIdempotentRequestKey());
				string channel = payment.GetInvocationContext().GetChannel();
				string clientKey = payment.GetInvocationContext().GetClientKey();
				string product = payment.GetInvocationContext().GetProduct();
				string timeStamp = payment.GetInvocationContext().GetTimestamp();
  				string idemKey = payment.GetInvocationContext().GetIdempotentRequestKey();
              // A null timestamp falls back to CommonUtil.GetTimeStamp; any other value, including
              // an empty one, is sent unchanged.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = payment.GetInvocationContext().GetRequestorType();
				string requestor = payment.GetInvocationContext().GetRequestor();
				// The customer ID goes to the API as its own argument, separate from the request
				// body built next.
				string iDCustomer = payment.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.CreatePaymentRequest paymentRequ = PopulateBody(payment);
				string xOPAYHeaders = payment.GetInvocationContext().GetXOPAYHeaders();
				string traceId = payment.GetInvocationContext().GetTraceId();
							
						  
      		// If this call throws, nothing below runs and no wrapper is returned.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.PaymentResponse> apiResponse  = apiInstance.CreatePayment(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDCustomer ,paymentRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // Falls back to an empty Payment so the caller always gets an object carrying headers and
      // status.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.Payment(null);
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.CreatePaymentRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.Payment Payment )
		 {
		   
		   // Round-trips through conf.ApiClient: the Payment wrapper is serialized and the text is
		   // deserialized as CreatePaymentRequest, mapping values by serialized name.
		   string paymentRequestString = conf.ApiClient.Serialize(Payment);
		   
		   Landefen.PaymentsApi.Client.Models.CreatePaymentRequest paymentReq = (Landefen.PaymentsApi.Client.Models.CreatePaymentRequest)conf.ApiClient.DeserializeString(paymentRequestString,typeof(Landefen.PaymentsApi.Client.Models.CreatePaymentRequest));
		   
		   return paymentReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.Payment WrapResponse( Landefen.PaymentsApi.Client.Models.PaymentResponse PaymentResponse )
		 {
		   
		   string paymentResponseString = conf.ApiClient.Serialize(PaymentResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.Payment paymentResp = (Landefen.PaymentsApi.Client.Wrappers.Payment)conf.ApiClient.DeserializeString(paymentResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.Payment));
		   
		   return paymentResp;
		   
		   }
		   
       
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
