/*
 * Sends a delete-funding-account request and returns the outcome as a FundingAccount wrapper.
 * Process builds a per-call Configuration into conf and reads the context header values plus the
 * funding account and customer IDs. It converts the FundingAccount into a
 * DeleteFundingAccountRequest with PopulateBody and calls FundingAccountApi.DeleteFundingAccount.
 * The reply is a DeleteResponse, which WrapResponse maps onto a FundingAccount before the reply
 * headers and HTTP status are attached.
 */
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;

using System.Collections.Concurrent;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Handlers
{
	public class DeleteFundingAccountHandler : Landefen.PaymentsApi.Client.Wrappers.Base
	{
		private  static readonly ILog log = LogManager.GetLogger<DeleteFundingAccountHandler>();

        public Landefen.PaymentsApi.Client.Wrappers.FundingAccount Process(Landefen.PaymentsApi.Client.Wrappers.FundingAccount fundingAccount)
        {

            string payload=  CommonUtil.MaskData(Newtonsoft.Json.JsonConvert.SerializeObject(fundingAccount));
            Landefen.PaymentsApi.Client.Wrappers.FundingAccount response = null;
            // Credentials and endpoint come from the FundingAccount itself, so each call may
            // target a different endpoint; the result replaces conf.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = fundingAccount.GetInvocationContext().GetSecret(),

                BasePath = fundingAccount.GetApiEndPoint(),
                ClientApiKey = fundingAccount.GetInvocationContext().GetApiKey(),
				Algorithm = fundingAccount.GetInvocationContext().GetAuthScheme()

            };
            Landefen.PaymentsApi.Client.Api.FundingAccountApi apiInstance = new Landefen.PaymentsApi.Client.Api.FundingAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + fundingAccount.GetInvocationContext().GetIdempotentRequestKey());
				string channel = fundingAccount.GetInvocationContext().GetChannel();
				string clientKey = fundingAccount.GetInvocationContext().GetClientKey();
				string product = fundingAccount.GetInvocationContext().GetProduct();
				string timeStamp = fundingAccount.GetInvocationContext().GetTimestamp();
  				string idemKey = fundingAccount.GetInvocationContext().GetIdempotentRequestKey();
              // CommonUtil.GetTimeStamp supplies a timestamp only when the context returns null.
              if (timeStamp == null) {
                   timeStamp = CommonUtil.GetTimeStamp();

              }
				string requestorType = fundingAccount.GetInvocationContext().GetRequestorType();
				string requestor = fundingAccount.GetInvocationContext().GetRequestor();
				// The funding account ID and customer ID are passed to DeleteFundingAccount as
				// separate arguments, ahead of the request body.
				string iDFundingAccount = fundingAccount.GetID_FUNDING_ACCOUNT();
				string iDCustomer = fundingAccount.GetID_CUSTOMER();

				Landefen.PaymentsApi.Client.Models.DeleteFundingAccountRequest fundingAccountRequ = PopulateBody(fundingAccount);
				string xOPAYHeaders = fundingAccount.GetInvocationContext().GetXOPAYHeaders();
				string traceId = fundingAccount.GetInvocationContext().GetTraceId();
							
						  
      		// The argument order must match DeleteFundingAccount's parameters. Every argument
      		// except the request body is a string, so a misordering would still compile.
      		Landefen.PaymentsApi.Client.Client.ApiResponse< Landefen.PaymentsApi.Client.Models.DeleteResponse> apiResponse  = apiInstance.DeleteFundingAccount(channel,clientKey,product,timeStamp,idemKey,requestorType,requestor ,iDFundingAccount ,iDCustomer ,fundingAccountRequ   , xOPAYHeaders,traceId);
            response = WrapResponse(apiResponse.Data);
            
      // If WrapResponse yields null, an empty FundingAccount is returned so the headers and status
      // still reach the caller.
      if(response == null) 
                response  = new Landefen.PaymentsApi.Client.Wrappers.FundingAccount(null);
       response.SetInvocationContext(conf.ApiClient.WrapHeaders(apiResponse.Headers));
       response.SetHttpStatusCode(apiResponse.StatusCode);
       return response;
 }
 
		 /// <summary>
		 /// Converts through conf.ApiClient by serializing the wrapper and deserializing the text
		 /// as DeleteFundingAccountRequest; it needs conf to be set by Process.
		 /// </summary>
		 private Landefen.PaymentsApi.Client.Models.DeleteFundingAccountRequest PopulateBody(Landefen.PaymentsApi.Client.Wrappers.FundingAccount FundingAccount )
		 {
		   
		   string fundingAccountRequestString = conf.ApiClient.Serialize(FundingAccount);
		   
		   Landefen.PaymentsApi.Client.Models.DeleteFundingAccountRequest fundingAccountReq = (Landefen.PaymentsApi.Client.Models.DeleteFundingAccountRequest)conf.ApiClient.DeserializeString(fundingAccountRequestString,typeof(Landefen.PaymentsApi.Client.Models.DeleteFundingAccountRequest));
		   
		   return fundingAccountReq;
		   
		   }
		 /// <summary>
		 /// Maps a DeleteResponse onto the FundingAccount wrapper type by the same
		 /// serialize-then-deserialize route, so values land on FundingAccount only where
		 /// serialized names match.
		 /// </summary>
		 private Landefen.PaymentsApi.Client.Wrappers.FundingAccount WrapResponse( Landefen.PaymentsApi.Client.Models.DeleteResponse DeleteResponse )
		 {
		   
		   string fundingAccountResponseString = conf.ApiClient.Serialize(DeleteResponse);
		   
		   Landefen.PaymentsApi.Client.Wrappers.FundingAccount fundingAccountResp = (Landefen.PaymentsApi.Client.Wrappers.FundingAccount)conf.ApiClient.DeserializeString(fundingAccountResponseString,typeof(Landefen.PaymentsApi.Client.Wrappers.FundingAccount));
		   
		   return fundingAccountResp;
		   
		   }
		   
       
    /// <summary>
    /// Null until Process assigns it for the current call.
    /// </summary>
    private Landefen.PaymentsApi.Client.Client.Configuration conf =null  ;
    
   }
}
