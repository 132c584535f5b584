using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        /// <summary>
        /// Search and page object for funding accounts; the filter fields are filled by FindBy, and
        /// the result fields come from the response.
        /// </summary>
        [DataContract] public class FundingAccounts : Base
        {
    /// <summary>
    /// The array of results that the paginated list returns. The type of objects in this array depend on the root URL that you hit. 
    /// </summary>
    [DataMember(Name="list")]
    public List<FundingAccount> List;
    /// <summary>
    /// Total number of records that match your filter criteria
    /// </summary>
    [DataMember(Name="total_results_count")]
    public string TotalResultsCount;
    /// <summary>
    /// Indicates whether the result set has more results that it can display on the current page.
    /// </summary>
    [DataMember(Name="has_more_results")]
    public string HasMoreResults;
    /// <summary>
    /// URL of the object.
    /// </summary>
    [DataMember(Name="url")]
    public string Url;
    /// <summary>
    /// Only used for page type cannot support random access, otherwise it will be ignored.
    /// </summary>
    [DataMember(Name="from_index")]
    public string FromIndex;
    /// <summary>
    /// Only used for page type cannot support random access, otherwise it will be ignored.
    /// </summary>
    [DataMember(Name="to_index")]
    public string ToIndex;
    /// <summary>
    /// this is required for support  page type, for first page, no query_id need to provide. For all followup pages, put the query_id that obtained from the first page.
    /// </summary>
    [DataMember(Name="query_id")]
    public string QueryId;
    /// <summary>
    /// The ID of a previously created customer.
    /// </summary>
    [DataMember(Name="ID_CUSTOMER")]
    public string ID_CUSTOMER;
    /// <summary>
    /// number of results to get with each request. default value is 10, maximum value can not go beyond + 10% of max page_size
    /// </summary>
    [DataMember(Name="page_size")]
    public string pageSize;
    /// <summary>
    /// Bank account number to search on
    /// </summary>
    [DataMember(Name="account_number")]
    public string accountNumber;
    /// <summary>
    /// A list of account statuses to filter the search.
    /// </summary>
    [DataMember(Name="status")]
    public List<string> status;
    /// <summary>
    /// The bank associated with the funding accounts.
    /// </summary>
    [DataMember(Name="aba_routing_number")]
    public string abaRoutingNumber;
    /// <summary>
    /// A list of account types to filter the search.
    /// </summary>
    [DataMember(Name="account_type")]
    public List<string> accountType;
    /// <summary>
    /// A list of account subtypes to filter the search.
    /// </summary>
    [DataMember(Name="account_subtype")]
    public string accountSubtype;
       public List<FundingAccount> GetList() {
            return List;
        }
       public string GetTotalResultsCount() {
            return TotalResultsCount;
        }
       public string GetHasMoreResults() {
            return HasMoreResults;
        }
       public string GetUrl() {
            return Url;
        }
       public string GetFromIndex() {
            return FromIndex;
        }
       public string GetToIndex() {
            return ToIndex;
        }
       public string GetQueryId() {
            return QueryId;
        }
       public string GetID_CUSTOMER() {
            return ID_CUSTOMER;
        }
       public string GetPageSize() {
            return pageSize;
        }
       public string GetAccountNumber() {
            return accountNumber;
        }
       public List<string> GetStatus() {
            return status;
        }
       public string GetAbaRoutingNumber() {
            return abaRoutingNumber;
        }
       public List<string> GetAccountType() {
            return accountType;
        }
       public string GetAccountSubtype() {
            return accountSubtype;
        }

        /// <summary>
        /// Hides the base method so that chained calls keep the FundingAccounts type.
        /// </summary>
        public FundingAccounts ForClient(string clientKey) {
            base.ForClient(clientKey);
            return this;
        }

        public FundingAccounts VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        }
		
        /**
         * Provide filters for funding accounts selection.
         */

        public FundingAccounts FindBy(MultiMap<string> FundingAccountsFilterMap) {
         
            // For single-value filters only the last value given is kept; for example,
            // aba_routing_number values "A" and "B" give "B".
            List<string> abaRoutingNumberList = null;
            abaRoutingNumberList = FundingAccountsFilterMap["aba_routing_number"];
            // Missing or empty entries leave the field as it was, so calling FindBy again only
            // overwrites the keys that are present.
            if (abaRoutingNumberList != null && abaRoutingNumberList.Count > 0) {

                abaRoutingNumber = abaRoutingNumberList[abaRoutingNumberList.Count -1];
            }
            List<string> accountTypeList = null;
            accountTypeList = FundingAccountsFilterMap["account_type"];
            if (accountTypeList != null && accountTypeList.Count > 0) {

                // Account type and status keep the whole list, stored by reference, because they
                // are multi-value filters.
                accountType = accountTypeList;
            }
            List<string> accountSubtypeList = null;
            accountSubtypeList = FundingAccountsFilterMap["account_subtype"];
            if (accountSubtypeList != null && accountSubtypeList.Count > 0) {

                // Account subtype is a single string, so only the last value is kept.
                accountSubtype = accountSubtypeList[accountSubtypeList.Count -1];
            }
            List<string> accountNumberList = null;
            accountNumberList = FundingAccountsFilterMap["account_number"];
            if (accountNumberList != null && accountNumberList.Count > 0) {

                accountNumber = accountNumberList[accountNumberList.Count -1];
            }
            List<string> statusList = null;
            statusList = FundingAccountsFilterMap["status"];
            if (statusList != null && statusList.Count > 0) {

                status = statusList;
            }
            List<string> NumResultsList = null;
            // The map key is page_size; the value is passed on as a string without checking its
            // range.
            NumResultsList = FundingAccountsFilterMap["page_size"];
            if (NumResultsList != null && NumResultsList.Count > 0) {

                pageSize = NumResultsList[NumResultsList.Count -1];
            }
            List<string> query_idList = null;
            query_idList = FundingAccountsFilterMap["query_id"];
            if (query_idList != null && query_idList.Count > 0) {

                // Set query_id for every page after the first, using the value returned by the
                // first page.
                QueryId = query_idList[query_idList.Count -1];
            }

            List<string> from_indexList = null;
            from_indexList = FundingAccountsFilterMap["from_index"];
            if (from_indexList != null && from_indexList.Count > 0) {

                // The from and to indexes are only used for page types without random access, as
                // the field comments say.
                FromIndex = from_indexList[from_indexList.Count -1];
            }

            List<string> to_indexList = null;
            to_indexList = FundingAccountsFilterMap["to_index"];
            if (to_indexList != null && to_indexList.Count > 0) {

                ToIndex = to_indexList[to_indexList.Count -1];
            }
           return this;
        }
         /**
         * Retrieve funding accounts by customer ID.
         */
         public FundingAccounts ForCustomer(string iDCUSTOMER ){
             ID_CUSTOMER = iDCUSTOMER;
             return this;
         }
		
         /**
         * Return retrieved funding accounts.
         *
         * @param requestor
         * @param requestorType
         */
        public FundingAccounts RetrievedBy(string requestor,
            string requestorType) {

            // Records the requestor through the base class; call it before Get or GetPage.
            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Retrieve the FundingAccounts identified within the context of the Client, given the HTTP
         * request context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccounts
         */
        public FundingAccounts Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {
            try {
                // Get and GetPage share the same context setup and error wrapping, and differ only
                // in the handler used.
                WithContext(invocation_context ,live_mode, api_end_point);

                RetrieveFundingAccountsHandler handler =
                    new RetrieveFundingAccountsHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        /**
         * Retrieve a paginated list of FundingAccounts in the context of the Client, given the HTTP
         * request context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccounts
         */
        public FundingAccounts GetPage(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {
            try {
                WithContext(invocation_context ,live_mode, api_end_point);

                RetrieveFundingAccountsPageHandler handler =
                    new RetrieveFundingAccountsPageHandler();
                // The page handler reads QueryId and the index fields set by FindBy.
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
        	// enumerable wrapper
        public IEnumerator<FundingAccounts> GetEnumerator()
        {
            // Yields this result object exactly once, as a one-item sequence.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}
