/*
 * Carries one page of customer accounts plus the paging data that comes with it (total count,
 * more-results flag, index range, query id), and also the filters for requesting such a page.
 * FindBy copies filters from a multi-valued map into fields, and ForCustomer sets the owning
 * customer. Get or GetPage then attaches the invocation context and hands the instance to the
 * full-list or the page handler. Each setter returns this instance, so the calls can be chained.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the CustomerAccounts attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	[DataContract]
    public class CustomerAccounts : Base
    {	
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="list")] public List<CustomerAccount> List;
        /// <summary>
        /// Count, more-results flag and indexes are strings as received; nothing here converts them
        /// to numbers or booleans.
        /// </summary>
        [DataMember(Name="total_results_count")] public string TotalResultsCount;
        [DataMember(Name="has_more_results")] public string HasMoreResults;
        [DataMember(Name="url")] public string Url;
        [DataMember(Name="from_index")] public string FromIndex;
        [DataMember(Name="to_index")] public string ToIndex;
        [DataMember(Name="query_id")] public string QueryId;
        [DataMember(Name="ID_CUSTOMER")] public string ID_CUSTOMER;
        /// <summary>
        /// These three lowercase fields hold the filter values from FindBy and serialize as
        /// page_size, account_number and status; status keeps a list while the other two keep one
        /// string.
        /// </summary>
        [DataMember(Name="page_size")] public string pageSize;
        [DataMember(Name="account_number")] public string accountNumber;
        [DataMember(Name="status")] public List<string> status;

        public List<CustomerAccount> GetList()
        { 
            return List;
        }

        public string GetTotalResultsCount()
        { 
            return TotalResultsCount;
        }

        public string GetHasMoreResults()
        { 
            return HasMoreResults;
        }

        public string GetUrl()
        { 
            return Url;
        }

        public string GetFromIndex()
        { 
            return FromIndex;
        }

        public string GetToIndex()
        { 
            return ToIndex;
        }

        public string GetQueryId()
        { 
            return QueryId;
        }

        public string GetID_CUSTOMER()
        { 
            return ID_CUSTOMER;
        }

        public string GetPageSize()
        { 
            return pageSize;
        }

        public string GetAccountNumber()
        { 
            return accountNumber;
        }

        public List<string> GetStatus()
        { 
            return status;
        }
        
        
        ////****** The following variables are used for request parameters ********////////
        

        ////<param name="client_key">[Path Parameter] 16-digit Client Key value</param>
        public CustomerAccounts ForClient(string clientKey){
            // Forwards the client key to Base and returns this collection for chaining.
            base.ForClient(clientKey);
            return this;
        }

        public CustomerAccounts SetList(List<CustomerAccount> list) {
            // Stores the given list reference, and null clears it.
            this.List = list;
            return this;
        }
        
        ////<param name="channel">[header Parameter] Channel through which the request is arriving. Values include:\n- `web` *(Request was made through a web browser)*\n- `mobile` *(Request was made through a mobile device)*\n- `server` *(Request was made from server)*</param>		
        public CustomerAccounts VideChannel(string channel){
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        /// Each known key is read from the map, and only a non-null, non-empty list changes a
        /// field, so keys that are absent keep earlier values. Single-valued filters take the last
        /// element: account_number ["111","222"] sets accountNumber to "222".
        /// </summary>
        public CustomerAccounts FindBy(MultiMap<string> CustomerAccountsFilterMap) {
            List<string> _accountNumber = null;
            _accountNumber = CustomerAccountsFilterMap["account_number"];
            if (_accountNumber != null && _accountNumber.Count > 0) {
                this.accountNumber = _accountNumber[_accountNumber.Count - 1];
            }
    
            List<string> _status = null;
            _status = CustomerAccountsFilterMap["status"];
            if (_status != null && _status.Count > 0) {
                // status is the one filter kept whole, so ["ACTIVE","CLOSED"] stores both values.
                this.status = _status;
            }
    
            List<string> _pageSize = null;
            _pageSize = CustomerAccountsFilterMap["page_size"];
            if (_pageSize != null && _pageSize.Count > 0) {
                this.pageSize = _pageSize[_pageSize.Count - 1];
            }
    
            List<string> _queryId = null;
            _queryId = CustomerAccountsFilterMap["query_id"];
            if (_queryId != null && _queryId.Count > 0) {
                // query_id, from_index and to_index write the public paging fields, so the same
                // fields that carry paging data in a response also carry the request's.
                this.QueryId = _queryId[_queryId.Count - 1];
            }
    
            List<string> _fromIndex = null;
            _fromIndex = CustomerAccountsFilterMap["from_index"];
            if (_fromIndex != null && _fromIndex.Count > 0) {
                this.FromIndex = _fromIndex[_fromIndex.Count - 1];
            }
    
            List<string> _toIndex = null;
            _toIndex = CustomerAccountsFilterMap["to_index"];
            if (_toIndex != null && _toIndex.Count > 0) {
                this.ToIndex = _toIndex[_toIndex.Count - 1];
            }
    
            return this;
        }

        public CustomerAccounts ForCustomer(string iDCUSTOMER) {
            // Sets only ID_CUSTOMER, the owning customer whose accounts are requested.
            ID_CUSTOMER = iDCUSTOMER;
            return this;
        }
        
        public CustomerAccounts RetrievedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }
        //// <Summary>
		//// This class will be responsible to provide all the CustomerAccounts attributes.
		//// </Summary>

        
        public CustomerAccounts Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // The context has to be set before the handler runs. Failures come out as
            // LandefenApiException, with code 0 when the cause was not an ApiException.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new RetrieveCustomerAccountsHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        /// <summary>
        /// GetPage differs from Get only in its handler, RetrieveCustomerAccountsPageHandler; the
        /// paging fields set through FindBy are on the instance that handler receives.
        /// </summary>
        public CustomerAccounts GetPage(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new RetrieveCustomerAccountsPageHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                // As in Get, a failure from either WithContext or the handler ends up here.
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        

        #region Enumeration
        public new IEnumerator<CustomerAccounts> GetEnumerator()
        {
            // Yields this page object once, not the accounts in List; iterate GetList() to reach
            // the individual accounts.
            yield return this;
        }
        #endregion
    }
}
