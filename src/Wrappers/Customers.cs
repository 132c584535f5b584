/*
 * Holds a page of customers together with its paging data and the search filters used to request
 * it. FindBy fills the filter and paging fields from a multi-valued map, and RetrievedBy and the
 * Base forwarders set request details. Get attaches the invocation context and passes the instance
 * to RetrieveCustomersHandler. Each builder method returns this instance, so a search reads as one
 * chained expression ending in Get.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the Customers attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	[DataContract]
    public class Customers : Base
    {	
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="list")] public List<Customer> List;
        /// <summary>
        /// Result counts, flags and indexes are strings exactly as received, with no numeric
        /// parsing here.
        /// </summary>
        [DataMember(Name="total_results_count")] public string TotalResultsCount;
        [DataMember(Name="has_more_results")] public string HasMoreResults;
        [DataMember(Name="url")] public string Url;
        [DataMember(Name="from_index")] public string FromIndex;
        [DataMember(Name="to_index")] public string ToIndex;
        [DataMember(Name="query_id")] public string QueryId;
        /// <summary>
        /// These lowercase fields hold FindBy's filters and serialize as page_size,
        /// customer_reference, ssn, email and account_number.
        /// </summary>
        [DataMember(Name="page_size")] public string pageSize;
        [DataMember(Name="customer_reference")] public string customerReference;
        [DataMember(Name="ssn")] public string ssn;
        [DataMember(Name="email")] public string email;
        [DataMember(Name="account_number")] public string accountNumber;

        public List<Customer> GetList()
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

        public string GetPageSize()
        { 
            return pageSize;
        }

        public string GetCustomerReference()
        { 
            return customerReference;
        }

        public string GetSsn()
        { 
            return ssn;
        }

        public string GetEmail()
        { 
            return email;
        }

        public string GetAccountNumber()
        { 
            return accountNumber;
        }
        
        ////****** The following variables are used for request parameters ********////////
        

        public Customers ForClient(string clientKey){
            // Forwards to Base and returns this Customers instance, so the chain keeps this type.
            base.ForClient(clientKey);
            return this;
        }		
        /// <summary>
        /// Passes the channel value to Base and keeps the chain typed as Customers.
        /// </summary>
        public Customers VideChannel(string channel){
            base.VideChannel(channel);
            return this;
        }		
        
        /// <summary>
        /// Each filter is read from the map and applied only when its list is non-null and
        /// non-empty, taking the last element: customer_reference ["R1","R2"] stores "R2". A
        /// missing key leaves its field as it was, so calling FindBy twice merges the filters of
        /// both maps.
        /// </summary>
        public Customers FindBy(MultiMap<string> CustomersFilterMap) {
            List<string> _customerReference = null;
            _customerReference = CustomersFilterMap["customer_reference"];
            if (_customerReference != null && _customerReference.Count > 0) {
                this.customerReference = _customerReference[_customerReference.Count - 1];
            }
    
            List<string> _ssn = null;
            _ssn = CustomersFilterMap["ssn"];
            if (_ssn != null && _ssn.Count > 0) {
                this.ssn = _ssn[_ssn.Count - 1];
            }
    
            List<string> _email = null;
            _email = CustomersFilterMap["email"];
            if (_email != null && _email.Count > 0) {
                this.email = _email[_email.Count - 1];
            }
    
            List<string> _accountNumber = null;
            _accountNumber = CustomersFilterMap["account_number"];
            if (_accountNumber != null && _accountNumber.Count > 0) {
                this.accountNumber = _accountNumber[_accountNumber.Count - 1];
            }
    
            List<string> _pageSize = null;
            _pageSize = CustomersFilterMap["page_size"];
            if (_pageSize != null && _pageSize.Count > 0) {
                this.pageSize = _pageSize[_pageSize.Count - 1];
            }
    
            List<string> _queryId = null;
            _queryId = CustomersFilterMap["query_id"];
            if (_queryId != null && _queryId.Count > 0) {
                // Paging filters go into the public QueryId, FromIndex and ToIndex fields, which
                // also carry the paging data read back in a response.
                this.QueryId = _queryId[_queryId.Count - 1];
            }
    
            List<string> _fromIndex = null;
            _fromIndex = CustomersFilterMap["from_index"];
            if (_fromIndex != null && _fromIndex.Count > 0) {
                this.FromIndex = _fromIndex[_fromIndex.Count - 1];
            }
    
            List<string> _toIndex = null;
            _toIndex = CustomersFilterMap["to_index"];
            if (_toIndex != null && _toIndex.Count > 0) {
                this.ToIndex = _toIndex[_toIndex.Count - 1];
            }
    
            return this;
        }

        public Customers RetrievedBy(string requestor, string requestorType) {
            // Passes the requestor and its type to Base.RequestedBy, then returns this instance.
            RequestedBy(requestor, requestorType);
            return this;
        }
        //// <Summary>
		//// This class will be responsible to provide all the Customers attributes.
		//// </Summary>

        
        public Customers Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // The context has to be set before the handler runs. An ApiException is rebuilt from
            // its HTTP response, and any other exception becomes LandefenApiException with code 0
            // and the original kept as the inner exception.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new RetrieveCustomersHandler();
                // The handler gets this instance with its filters and context in place; its return
                // value, which need not be this object, goes to the caller.
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        

        #region Enumeration
        public new IEnumerator<Customers> GetEnumerator()
        {
            // Yields the page object once; the customers themselves are in List and are reached
            // through GetList().
            yield return this;
        }
        #endregion
    }
}
