/*
 * Sends a delete-payment-setup request and returns the outcome as a PaymentSetup wrapper. Process
 * sets conf to a Configuration made from the wrapper's secret, API key, auth scheme and endpoint.
 * It reads the context header values with the payment setup and customer IDs, builds a
 * DeletePaymentSetupRequest through PopulateBody, and calls PaymentSetupApi.DeletePaymentSetup.
 * WrapResponse maps the DeleteResponse onto a PaymentSetup, which then takes the reply headers and
 * HTTP status.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class DeletePaymentSetupHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<DeletePaymentSetupHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.PaymentSetup Process(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup paymentSetup)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(paymentSetup));
            Landefen.PaymentsApi.Client.Wrappers.PaymentSetup response = null;
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = paymentSetup.GetInvocationContext().GetSecret(),

                BasePath = paymentSetup.GetApiEndPoint(),
                ClientApiKey = paymentSetup.GetInvocationContext().GetApiKey(),
				Algorithm = paymentSetup.GetInvocationContext().GetAuthScheme()

            };
            // The API instance is created on this call's Configuration rather than reused from an
            // earlier call.
            Landefen.PaymentsApi.Client.Api.PaymentSetupApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentSetupApi(conf);
            // Logs the idempotent request key at Info level before the call.
            log.Info("IdempotentRequestKey ==>> " + paymentSetup.GetInvocationContext().GetIdempotentRequestKey());
				string channel = paymentSetup.GetInvocationContext().GetChannel();
				string clientKey = paymentSetup.GetInvocationContext().GetClientKey();
				string product = paymentSetup.GetInvocationContext().GetProduct();
				string timeStamp = paymentSetup.GetInvocationContext().GetTimestamp();
  				string idemKey = paymentSetup.GetInvocationContext().GetIdempotentRequestKey();
              // A null timestamp is filled from CommonUtil.GetTimeStamp; an empty one is sent
              // unchanged.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = paymentSetup.GetInvocationContext().GetRequestorType();
				string requestor = paymentSetup.GetInvocationContext().GetRequestor();
				// The setup and customer IDs go to DeletePaymentSetup as their own arguments,
				// before the request body.
				string iDPaymentSetup = paymentSetup.GetID_PAYMENT_SETUP();
				string iDCustomer = paymentSetup.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.DeletePaymentSetupRequest paymentSetupRequ = PopulateBody(paymentSetup);
				string xOPAYHeaders = paymentSetup.GetInvocationContext().GetXOPAYHeaders();
				string traceId = paymentSetup.GetInvocationContext().GetTraceId();
							
						  
      		// The order must follow DeletePaymentSetup's parameter list. Every argument except
      		// paymentSetupRequ is a string, so a swap would still compile.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.DeleteResponse> apiResponse  = apiInstance.DeletePaymentSetup(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDPaymentSetup ,iDCustomer ,paymentSetupRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // Substitutes an empty PaymentSetup for a null conversion result so the setters that follow
      // always have a target.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.PaymentSetup(null);
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.DeletePaymentSetupRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup PaymentSetup )
		 {
		   
		   // Converts through conf.ApiClient by serializing the wrapper and deserializing the text
		   // as DeletePaymentSetupRequest.
		   string paymentSetupRequestString = conf.ApiClient.Serialize(PaymentSetup);
		   
		   Landefen.PaymentsApi.Client.Models.DeletePaymentSetupRequest paymentSetupReq = (Landefen.PaymentsApi.Client.Models.DeletePaymentSetupRequest)conf.ApiClient.DeserializeString(paymentSetupRequestString,typeof(Landefen.PaymentsApi.Client.Models.DeletePaymentSetupRequest));
		   
		   return paymentSetupReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.PaymentSetup WrapResponse( Landefen.PaymentsApi.Client.Models.DeleteResponse DeleteResponse )
		 {
		   
		   // Turns the DeleteResponse into the PaymentSetup wrapper by the same
		   // serialize-then-deserialize route.
		   string paymentSetupResponseString = conf.ApiClient.Serialize(DeleteResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.PaymentSetup paymentSetupResp = (Landefen.PaymentsApi.Client.Wrappers.PaymentSetup)conf.ApiClient.DeserializeString(paymentSetupResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup));
		   
		   return paymentSetupResp;
		   
		   }
		   
       
    /// <summary>
    /// Set by each Process call and read by both conversion helpers; it is null before the first
    /// call.
    /// </summary>
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
