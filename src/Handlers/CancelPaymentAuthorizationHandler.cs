/*
 * Cancels a payment authorization. Process builds a fresh Configuration and
 * PaymentAuthorizationApi from the wrapper's invocation context, gathers the context values,
 * builds the body and calls CancelPaymentAuthorization. It then turns the model answer back into a
 * wrapper that carries the answer's headers and status. PopulateBody and WrapResponse copy between
 * wrapper and model by a JSON round trip through conf.ApiClient, so they work only after Process
 * has set conf in the same call.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	/// <summary>
	/// Handler for cancelling a payment authorization. It builds a fresh client configuration from the
	/// wrapper's invocation context on every Process call.
	/// </summary>
	public class CancelPaymentAuthorizationHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<CancelPaymentAuthorizationHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization Process(Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization paymentAuthorization)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(paymentAuthorization));
            Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization response = null;
            // A new Configuration on each call means every request uses this wrapper's own secret,
            // endpoint, key and scheme. An empty auth scheme makes the client sign with
            // HMACSHA256.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = paymentAuthorization.GetInvocationContext().GetSecret(),

                BasePath = paymentAuthorization.GetApiEndPoint(),
                ClientApiKey = paymentAuthorization.GetInvocationContext().GetApiKey(),
				Algorithm = paymentAuthorization.GetInvocationContext().GetAuthScheme()

            };
            Landefen.PaymentsApi.Client.Api.PaymentAuthorizationApi apiInstance = new Landefen.PaymentsApi.Client.Api.PaymentAuthorizationApi(conf);
            log.Info("IdempotentRequestKey ==>> " + paymentAuthorization.GetInvocationContext().GetIdempotentRequestKey());
				string channel = paymentAuthorization.GetInvocationContext().GetChannel();
				string clientKey = paymentAuthorization.GetInvocationContext().GetClientKey();
				string product = paymentAuthorization.GetInvocationContext().GetProduct();
				string timeStamp = paymentAuthorization.GetInvocationContext().GetTimestamp();
  				string idemKey = paymentAuthorization.GetInvocationContext().GetIdempotentRequestKey();
              // Only null is tested, so an empty timestamp string is sent as it is, while a
              // missing one becomes the current UTC time in yyyy-MM-ddTHH:mm:ss.fffZ form.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = paymentAuthorization.GetInvocationContext().GetRequestorType();
				string requestor = paymentAuthorization.GetInvocationContext().GetRequestor();
				// The authorization to cancel is named by the wrapper's own id.
				string iDPaymentAuthorization = paymentAuthorization.GetID_AUTHORIZATION();

				Landefen.PaymentsApi.Client.Models.CancelPaymentAuthorizationRequest paymentAuthorizationRequ = PopulateBody(paymentAuthorization);
                
				string xOPAYHeaders = paymentAuthorization.GetInvocationContext().GetXOPAYHeaders();
				string traceId = paymentAuthorization.GetInvocationContext().GetTraceId();
							
						  
      		// Nothing in Process catches, so whatever this call throws leaves Process before any
      		// wrapper is built.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.PaymentAuthorizationResponse> apiResponse  = apiInstance.CancelPaymentAuthorization(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDPaymentAuthorization ,paymentAuthorizationRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // CallApi leaves Data as default for an empty body. WrapResponse serializes that null to the
      // text null, which reads back as null, so this empty wrapper still gets the status and
      // headers.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization(null);
       // The answer's headers become the invocation context through InvocationContext's DataMember
       // names, and headers with no matching member are dropped.
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.CancelPaymentAuthorizationRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization PaymentAuthorization )
		 {
		   
		   string paymentAuthorizationRequestString = conf.ApiClient.Serialize(PaymentAuthorization);
		   
		   // CancelPaymentAuthorizationRequest is a DataContract whose only DataMember is
		   // comments, so only a comments key in the wrapper's JSON is read and every other key is
		   // ignored. Without that key, Comments stays null and, with EmitDefaultValue=false, is
		   // left out of the body.
		   Landefen.PaymentsApi.Client.Models.CancelPaymentAuthorizationRequest paymentAuthorizationReq = (Landefen.PaymentsApi.Client.Models.CancelPaymentAuthorizationRequest)conf.ApiClient.DeserializeString(paymentAuthorizationRequestString,typeof(Landefen.PaymentsApi.Client.Models.CancelPaymentAuthorizationRequest));
		   
		   return paymentAuthorizationReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization WrapResponse( Landefen.PaymentsApi.Client.Models.PaymentAuthorizationResponse PaymentAuthorizationResponse )
		 {
		   
		   string paymentAuthorizationResponseString = conf.ApiClient.Serialize(PaymentAuthorizationResponse);
		   
		   // The answer is copied by JSON names, and dates stay strings because the client's
		   // settings turn off date parsing.
		   Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization paymentAuthorizationResp = (Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization)conf.ApiClient.DeserializeString(paymentAuthorizationResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.PaymentAuthorization));
		   
		   return paymentAuthorizationResp;
		   
		   }
		   
       
    /// <summary>
    /// Each Process call sets this field, and PopulateBody and WrapResponse read it during that
    /// call, so a later call on the same instance replaces it.
    /// </summary>
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
