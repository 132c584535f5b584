/*
 * Lists a customer's funding accounts through FundingAccountApi. Process reads connection settings
 * and header values from the FundingAccounts object's invocation context. It reads the customer
 * id, page size and filter values from the object: account number, status, AbaRoutingNumber,
 * account type and subtype. It sends them with no body. WrapResponse converts the
 * FundingAccountsResponse into a FundingAccounts, to which Process attaches the reply headers and
 * status code. WrapResponse depends on the conf field that Process assigns first.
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
    public class RetrieveFundingAccountsHandler : Base
    {
        private static readonly ILog log = LogManager.GetLogger<RetrieveFundingAccountsHandler>();
        /// <summary>
        /// Process rebuilds this for each call. WrapResponse uses its ApiClient, so WrapResponse
        /// must run after Process has assigned it.
        /// </summary>
        private Configuration conf = null;
        public FundingAccounts Process(FundingAccounts fundingAccounts)
        {
            String jsonString = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccounts));
            FundingAccounts output = null;
            // The credentials and base path are taken from the FundingAccounts argument itself.
            conf = new Landefen.PaymentsApi.Client.Client.Configuration()
            {
                ClientSigKey = fundingAccounts.GetInvocationContext().GetSecret(),
                BasePath = fundingAccounts.GetApiEndPoint(),
                ClientApiKey = fundingAccounts.GetInvocationContext().GetApiKey(),
                Algorithm = fundingAccounts.GetInvocationContext().GetAuthScheme()
            };
            Landefen.PaymentsApi.Client.Api.FundingAccountApi apiInstance = new Landefen.PaymentsApi.Client.Api.FundingAccountApi(conf);
            log.Info("IdempotentRequestKey ==>> " + fundingAccounts.GetInvocationContext().GetIdempotentRequestKey());
            var Channel = fundingAccounts.GetInvocationContext().GetChannel();
            var ClientKey = fundingAccounts.GetInvocationContext().GetClientKey();
            var Product = fundingAccounts.GetInvocationContext().GetProduct();
            var TimeStamp = fundingAccounts.GetInvocationContext().GetTimestamp();
            // CommonUtil.GetTimeStamp() fills the timestamp only when the context has none.
            if (TimeStamp == null) TimeStamp = CommonUtil.GetTimeStamp();
            var IdempotentRequestKey = fundingAccounts.GetInvocationContext().GetIdempotentRequestKey();
            var RequestorType = fundingAccounts.GetInvocationContext().GetRequestorType();
            var Requestor = fundingAccounts.GetInvocationContext().GetRequestor();
            var ID_CUSTOMER = fundingAccounts.GetID_CUSTOMER();
            var XOPAYHeaders = fundingAccounts.GetInvocationContext().GetXOPAYHeaders();
            var TraceId = fundingAccounts.GetInvocationContext().GetTraceId();
            // The filter values are read from the request object and passed through unchanged.
            var PageSize = fundingAccounts.GetPageSize();
            var AccountNumber = fundingAccounts.GetAccountNumber();
            var Status = fundingAccounts.GetStatus();
            var AbaRoutingNumber = fundingAccounts.GetAbaRoutingNumber();
            var AccountType = fundingAccounts.GetAccountType();
            var AccountSubtype = fundingAccounts.GetAccountSubtype();
            // The positional order must match RetrieveFundingAccounts' parameters, with the six
            // paging and filter values after TraceId in exactly this sequence.
            ApiResponse<FundingAccountsResponse> restResponse = apiInstance.RetrieveFundingAccounts(Channel,ClientKey,Product,TimeStamp,IdempotentRequestKey,RequestorType,Requestor,ID_CUSTOMER,XOPAYHeaders,TraceId,PageSize,AccountNumber,Status,AbaRoutingNumber,AccountType,AccountSubtype);
            output = WrapResponse(restResponse.Data);
            // A null conversion result becomes a parameterless FundingAccounts, so the header and
            // status steps always have a target.
            if (output == null) output = new FundingAccounts();
            // The reply headers are wrapped into the returned object's invocation context.
            output.SetInvocationContext(conf.ApiClient.WrapHeaders(restResponse.Headers));
            output.SetHttpStatusCode(restResponse.StatusCode);
            return output;
        }

        /// <summary>
        /// Converts the API model into FundingAccounts by serializing it through conf.ApiClient and
        /// deserializing the text as the wrapper type.
        /// </summary>
        private FundingAccounts WrapResponse(FundingAccountsResponse FundingAccountsResponse)
        {
            var str = conf.ApiClient.Serialize(FundingAccountsResponse);
            FundingAccounts output = (FundingAccounts)conf.ApiClient.DeserializeString(str, typeof(FundingAccounts));
            return output;
        }
    }
}
