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
    /// <summary>
    /// Handler for adding a funding account to a customer. Credentials, endpoint and signing scheme come from
    /// the caller's context on each call; the shared conf field makes one instance unsuitable for
    /// parallel calls.
    /// </summary>
    public class AddFundingAccountHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<AddFundingAccountHandler>();
        private Configuration conf = null;
        public FundingAccount Process(FundingAccount fundingAccount)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            FundingAccount output = null;
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = fundingAccount.GetInvocationContext().GetSecret(),
                BasePath = fundingAccount.GetApiEndPoint(),
                ClientApiKey = fundingAccount.GetInvocationContext().GetApiKey(),
                Algorithm = fundingAccount.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.FundingAccountApi apiInstance = new Landefen.PaymentsApi.Client.Api.FundingAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + fundingAccount.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = fundingAccount.GetInvocationContext().GetChannel();
            var ClientKey = fundingAccount.GetInvocationContext().GetClientKey();
            var Product = fundingAccount.GetInvocationContext().GetProduct();
            var TimeStamp = fundingAccount.GetInvocationContext().GetTimestamp();
            // Only a null timestamp is replaced with the current one.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = fundingAccount.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = fundingAccount.GetInvocationContext().GetRequestorType();
            var Requestor = fundingAccount.GetInvocationContext().GetRequestor();
            // The customer id is passed as a separate argument, while the body is built from the
            // whole object below.
            var ID_CUSTOMER = fundingAccount.GetID_CUSTOMER();
            // Needs conf to be set, because the conversion uses its API client.
            var AddFundingAccountRequest_ = PopulateBody(fundingAccount);
            var XOPAYHeaders = fundingAccount.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = fundingAccount.GetInvocationContext().GetTraceId();
            ApiResponse<FundingAccountResponse> restResponse = apiInstance.AddFundingAccount(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_CUSTOMER,AddFundingAccountRequest_,XOPAYHeaders,TraceId);
            output = WrapResponse(restResponse.Data);
            // An empty reply still produces a result carrying headers and status code.
            if (output == null) output = new FundingAccount(null);
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Built through the request's constructor, so that its check of the required holder name
        /// and account number runs before anything is sent. The address is copied by JSON name.
        /// </summary>
        private AddFundingAccountRequest PopulateBody(FundingAccount FundingAccount)
        {
            var address = (FundingAccountAddress)conf.ApiClient.DeserializeString(conf.ApiClient.Serialize(FundingAccount.GetAddress()), typeof(FundingAccountAddress));
            return new AddFundingAccountRequest(FundingAccount.GetAccountHolderName(), FundingAccount.GetNickname(), address,
                FundingAccount.GetAccountNumber(), FundingAccount.GetAbaRoutingNumber(), FundingAccount.GetExpiryDate(),
                FundingAccount.GetAccountHolderType(), FundingAccount.GetCustomFields(), FundingAccount.GetAccountSubtype(),
                FundingAccount.GetCardCvvNumber(), FundingAccount.GetComments());
        }
        /// <summary>
        /// Yields null for a null body, which Process replaces.
        /// </summary>
        private FundingAccount WrapResponse(FundingAccountResponse FundingAccountResponse)
        {
            var str = conf.ApiClient.Serialize(FundingAccountResponse);
            FundingAccount output = (FundingAccount)conf.ApiClient.DeserializeString(str, typeof(FundingAccount));
            return output;
        }
    }
}
