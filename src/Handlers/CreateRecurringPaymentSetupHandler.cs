/*
 * Sends a create-recurring-payment-setup request and returns the reply as a PaymentSetup wrapper.
 * Process assembles a Configuration from the wrapper's credentials and endpoint, keeps it in conf,
 * and gathers the context header values and customer ID. It builds a CreatePaymentSetupRequest
 * with PopulateBody before calling PaymentSetupApi.CreateRecurringPaymentSetup. WrapResponse turns
 * the PaymentSetupResponse back into a PaymentSetup, which is then given the reply headers and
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
	public class CreateRecurringPaymentSetupHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<CreateRecurringPaymentSetupHandler>();

        /// <summary>
        /// Exceptions from the API call or from either conversion reach the caller, because nothing
        /// here catches them. A normal return yields a non-null PaymentSetup.
        /// </summary>
        public Landefen.PaymentsApi.Client.Wrappers.PaymentSetup Process(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup paymentSetup)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(paymentSetup));
            Landefen.PaymentsApi.Client.Wrappers.PaymentSetup response = null;
            // Built fresh on each call and stored in conf, where the two conversion helpers read
            // it.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = paymentSetup.GetInvocationContext().GetSecret(),

                BasePath = paymentSetup.GetApiEndPoint(),
                ClientApiKey = paymentSetup.GetInvocationContext().GetApiKey(),
				Algorithm = paymentSetup.GetInvocationContext().GetAuthScheme()

            };
            Landefen.PaymentsApi.Client.Api.PaymentSetupApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentSetupApi(conf);
            log.Info("IdempotentRequestKey ==>> " + paymentSetup.GetInvocationContext().GetIdempotentRequestKey());
				string channel = paymentSetup.GetInvocationContext().GetChannel();
				string clientKey = paymentSetup.GetInvocationContext().GetClientKey();
				string product = paymentSetup.GetInvocationContext().GetProduct();
				string timeStamp = paymentSetup.GetInvocationContext().GetTimestamp();
  				string idemKey = paymentSetup.GetInvocationContext().GetIdempotentRequestKey();
              // Only null triggers the CommonUtil.GetTimeStamp fallback; an empty timestamp is
              // sent unchanged.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = paymentSetup.GetInvocationContext().GetRequestorType();
				string requestor = paymentSetup.GetInvocationContext().GetRequestor();
				string iDCustomer = paymentSetup.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.CreatePaymentSetupRequest paymentSetupRequ = PopulateBody(paymentSetup);
				string xOPAYHeaders = paymentSetup.GetInvocationContext().GetXOPAYHeaders();
				string traceId = paymentSetup.GetInvocationContext().GetTraceId();
							
						  
      		// The customer ID is sent separately from paymentSetupRequ, even though the body is
      		// built from the same wrapper.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.PaymentSetupResponse> apiResponse  = apiInstance.CreateRecurringPaymentSetup(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDCustomer ,paymentSetupRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // An empty PaymentSetup replaces a null conversion result so the status and headers always
      // have a target.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.PaymentSetup(null);
       // The reply headers replace the request's invocation context on the returned object.
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.CreatePaymentSetupRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup PaymentSetup )
		 {
		   
		   // Converts the wrapper by serializing it and deserializing the text as
		   // CreatePaymentSetupRequest; a mismatched type makes the cast raise
		   // InvalidCastException.
		   string paymentSetupRequestString = conf.ApiClient.Serialize(PaymentSetup);
		   
		   Landefen.PaymentsApi.Client.Models.CreatePaymentSetupRequest paymentSetupReq = (Landefen.PaymentsApi.Client.Models.CreatePaymentSetupRequest)conf.ApiClient.DeserializeString(paymentSetupRequestString,typeof(Landefen.PaymentsApi.Client.Models.CreatePaymentSetupRequest));
		   
		   return paymentSetupReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.PaymentSetup WrapResponse( Landefen.PaymentsApi.Client.Models.PaymentSetupResponse PaymentSetupResponse )
		 {
		   
		   // This is the reverse conversion: the PaymentSetupResponse is serialized and read back
		   // as the PaymentSetup wrapper type.
		   string paymentSetupResponseString = conf.ApiClient.Serialize(PaymentSetupResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.PaymentSetup paymentSetupResp = (Landefen.PaymentsApi.Client.Wrappers.PaymentSetup)conf.ApiClient.DeserializeString(paymentSetupResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.PaymentSetup));
		   
		   return paymentSetupResp;
		   
		   }
		   
       
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
