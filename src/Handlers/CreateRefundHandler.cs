/*
 * Sends a create-refund request for a payment and returns the reply as a Refund wrapper. Process
 * fills conf with a per-call Configuration and collects the context header values plus the payment
 * and customer IDs. It converts the Refund into a CreateRefundRequest with PopulateBody and calls
 * RefundApi.CreateRefund. WrapResponse maps the RefundResponse back onto a Refund, which then
 * receives the reply headers and HTTP status.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class CreateRefundHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<CreateRefundHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.Refund Process(Landefen.PaymentsApi.Client.Wrappers.Refund refund)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(refund));
            Landefen.PaymentsApi.Client.Wrappers.Refund response = null;
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = refund.GetInvocationContext().GetSecret(),

                BasePath = refund.GetApiEndPoint(),
                ClientApiKey = refund.GetInvocationContext().GetApiKey(),
				Algorithm = refund.GetInvocationContext().GetAuthScheme()

            };
            // The RefundApi instance is built on this call's Configuration, so each call uses the
            // credentials and endpoint of its own Refund.
            Landefen.PaymentsApi.Client.Api.RefundApi apiInstance = new Landefen.PaymentsApi.Client.Api.RefundApi(conf);
            log.Info("IdempotentRequestKey ==>> " + refund.GetInvocationContext().GetIdempotentRequestKey());
				string channel = refund.GetInvocationContext().GetChannel();
				string clientKey = refund.GetInvocationContext().GetClientKey();
				string product = refund.GetInvocationContext().GetProduct();
				string timeStamp = refund.GetInvocationContext().GetTimestamp();
  				string idemKey = refund.GetInvocationContext().GetIdempotentRequestKey();
              // Null timestamps are filled from CommonUtil.GetTimeStamp; non-null ones, empty
              // included, pass through.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = refund.GetInvocationContext().GetRequestorType();
				string requestor = refund.GetInvocationContext().GetRequestor();
				// Both IDs travel as separate arguments; in CreateRefund they sit between
				// requestor and the request body, payment ID first.
				string iDPayment = refund.GetID_PAYMENT();
				string iDCustomer = refund.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.CreateRefundRequest refundRequ = PopulateBody(refund);
				string xOPAYHeaders = refund.GetInvocationContext().GetXOPAYHeaders();
				string traceId = refund.GetInvocationContext().GetTraceId();
							
						  
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.RefundResponse> apiResponse  = apiInstance.CreateRefund(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDPayment ,iDCustomer ,refundRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // Guarantees a non-null Refund for the header and status setters that follow.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.Refund(null);
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       // The HTTP status is copied onto the result so callers can inspect it without the
       // ApiResponse.
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 private Landefen.PaymentsApi.Client.Models.CreateRefundRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.Refund Refund )
		 {
		   
		   // Serializes the Refund and reads it back as CreateRefundRequest, so fields map by
		   // serialized name rather than by explicit assignment.
		   string refundRequestString = conf.ApiClient.Serialize(Refund);
		   
		   Landefen.PaymentsApi.Client.Models.CreateRefundRequest refundReq = (Landefen.PaymentsApi.Client.Models.CreateRefundRequest)conf.ApiClient.DeserializeString(refundRequestString,typeof(Landefen.PaymentsApi.Client.Models.CreateRefundRequest));
		   
		   return refundReq;
		   
		   }
		 private Landefen.PaymentsApi.Client.Wrappers.Refund WrapResponse( Landefen.PaymentsApi.Client.Models.RefundResponse RefundResponse )
		 {
		   
		   string refundResponseString = conf.ApiClient.Serialize(RefundResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.Refund refundResp = (Landefen.PaymentsApi.Client.Wrappers.Refund)conf.ApiClient.DeserializeString(refundResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.Refund));
		   
		   return refundResp;
		   
		   }
		   
       
    /// <summary>
    /// Holds the Configuration of the latest Process call. It is null until Process first runs, and
    /// PopulateBody dereferences it.
    /// </summary>
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
