/*
 * Payments builds a query for a list of payment records and receives the paged result in the same
 * object. A caller chains ForClient or VideChannel, ForCustomer, FindBy and RetrievedBy to fill
 * the request fields. Get then stores the invocation context and passes the object to
 * RetrievePaymentsHandler, whose Process returns the Payments that Get hands back. Response data
 * such as the list, counts and indexes, and request parameters such as ids, dates and page size,
 * all live as public fields serialized under their DataMember names. An ApiException is rebuilt
 * from its HTTP response, and any other failure is wrapped with a status code of 0.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
using Newtonsoft.Json;

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// Response from retrieving a list of payment records.
    /// </summary>
    [DataContract]
    public class Payments : Base
    {
        [DataMember(Name="list")]
        public List<Payment> List;
        /// <summary>
        /// The count, the more-results flag and the indexes are typed as strings, so a caller who
        /// needs numbers or a boolean must parse them.
        /// </summary>
        [DataMember(Name="total_results_count")]
        public string TotalResultsCount;
        [DataMember(Name="has_more_results")]
        public string HasMoreResults;
        [DataMember(Name="url")]
        public string Url;
        /// <summary>
        /// FindBy also fills FromIndex, ToIndex and QueryId from the filter keys from_index,
        /// to_index and query_id, so these fields carry both paging input and paging output.
        /// </summary>
        [DataMember(Name="from_index")]
        public string FromIndex;
        [DataMember(Name="to_index")]
        public string ToIndex;
        [DataMember(Name="query_id")]
        public string QueryId;
        // GET parameters
        [DataMember(Name="id_customer")]
        public string idCustomer;
        [DataMember(Name="id_funding_account")]
        public string idFundingAccount;
        [DataMember(Name="id_customer_account")]
        public string idCustomerAccount;
        [DataMember(Name="confirmation_number")]
        public string confirmationNumber;
        /// <summary>
        /// The status, schedule type and method filters are lists, so they can hold several values,
        /// while the other filters hold a single string.
        /// </summary>
        [DataMember(Name="status")]
        public List<string> status;
        [DataMember(Name="payment_schedule_type")]
        public List<string> paymentScheduleType;
        [DataMember(Name="payment_method")]
        public List<string> paymentMethod;
        [DataMember(Name="from_date")]
        public string fromDate;
        [DataMember(Name="to_date")]
        public string toDate;
        [DataMember(Name="page_size")]
        public string pageSize;

        ///<summary>
        /// list
        ///</summary>
        public List<Payment> GetList()
        {
            return List;
        }

        ///<summary>
        /// total_results_count
        ///</summary>
        public string GetTotalResultsCount()
        {
            return TotalResultsCount;
        }

        ///<summary>
        /// has_more_results
        ///</summary>
        public string GetHasMoreResults()
        {
            return HasMoreResults;
        }

        ///<summary>
        /// url
        ///</summary>
        public string GetUrl()
        {
            return Url;
        }

        ///<summary>
        /// from_index
        ///</summary>
        public string GetFromIndex()
        {
            return FromIndex;
        }

        ///<summary>
        /// to_index
        ///</summary>
        public string GetToIndex()
        {
            return ToIndex;
        }

        ///<summary>
        /// unique query_id
        ///</summary>
        public string GetQueryId()
        {
            return QueryId;
        }

        ///<summary>
        /// id_customer
        ///</summary>
        public string GetIdCustomer()
        {
            return idCustomer;
        }

        ///<summary>
        /// id_funding_account
        ///</summary>
        public string GetIdFundingAccount()
        {
            return idFundingAccount;
        }

        ///<summary>
        /// id_customer_account
        ///</summary>
        public string GetIdCustomerAccount()
        {
            return idCustomerAccount;
        }

        ///<summary>
        /// confirmation_number
        ///</summary>
        public string GetConfirmationNumber()
        {
            return confirmationNumber;
        }

        ///<summary>
        /// status[]
        ///</summary>
        public List<string> GetStatus()
        {
            return status;
        }

        ///<summary>
        /// payment_schedule_type[]
        ///</summary>
        public List<string> GetPaymentScheduleType()
        {
            return paymentScheduleType;
        }

        ///<summary>
        /// payment_method[]
        ///</summary>
        public List<string> GetPaymentMethod()
        {
            return paymentMethod;
        }

        ///<summary>
        /// from_date
        ///</summary>
        public string GetFromDate()
        {
            return fromDate;
        }

        ///<summary>
        /// to_date
        ///</summary>
        public string GetToDate()
        {
            return toDate;
        }

        ///<summary>
        /// page_size
        ///</summary>
        public string GetPageSize()
        {
            return pageSize;
        }



        ///<summary>
        /// Retrieve Payments 
        ///</summary>
        public Payments ForClient(string clientKey)
        {{
            // The base call does the work, and returning this typed as Payments keeps the chain on
            // the derived type so Payments-only methods stay callable.
            base.ForClient(clientKey);

            return this;
        }}

        ///<summary>
        /// Retrieve Payments 
        ///</summary>
        public Payments VideChannel(string channel)
        {{
            base.VideChannel(channel);

            return this;
        }}

        ///<summary>
        /// Retrieve Payments 
        ///</summary>
        public Payments FindBy(MultiMap<string> PaymentsFilterMap) {
           
            // id_funding_account
            List<string> fundingAccountKV = null;
            // A null or empty list leaves the field unchanged, so a value set by an earlier FindBy
            // call survives. When a key has several values only the last is kept: values
            // ["f1","f2"] set idFundingAccount to "f2". FindBy never reads id_customer;
            // ForCustomer sets that field.
            fundingAccountKV = PaymentsFilterMap["id_funding_account"];
            if( fundingAccountKV != null && fundingAccountKV.Count > 0)
                this.idFundingAccount = fundingAccountKV[fundingAccountKV.Count -  1];
            
            // id_customer_account
            List<string> customerAccountKV = null;
            customerAccountKV = PaymentsFilterMap["id_customer_account"];
            if( customerAccountKV != null && customerAccountKV.Count > 0) 
                this.idCustomerAccount = customerAccountKV[customerAccountKV.Count -  1];
            
            // confirmation_number
            List<string> confirmationNumberKV = null;
            confirmationNumberKV = PaymentsFilterMap["confirmation_number"];
            if( confirmationNumberKV != null && confirmationNumberKV.Count > 0) 
                this.confirmationNumber = confirmationNumberKV[confirmationNumberKV.Count -  1];

            // payment_schedule_type[]
            List<string> PaymentScheduleTypeKV = null;
            // The list filters take the whole list returned by the map rather than its last entry,
            // so ["x","y"] keeps both values.
            PaymentScheduleTypeKV = PaymentsFilterMap["payment_schedule_type"];
            if( PaymentScheduleTypeKV != null && PaymentScheduleTypeKV.Count > 0) 
                this.paymentScheduleType =  PaymentScheduleTypeKV;

            // payment_method[]
            List<string> PaymentMethodKV = null;
            PaymentMethodKV = PaymentsFilterMap["payment_method"];
            if( PaymentMethodKV != null && PaymentMethodKV.Count > 0) 
                this.paymentMethod =  PaymentMethodKV;

            // from_date
            List<string> fromDateKV = null;
            fromDateKV = PaymentsFilterMap["from_date"];
            if( fromDateKV != null && fromDateKV.Count > 0) 
                this.fromDate =  fromDateKV[fromDateKV.Count - 1];

            // to_date
            List<string> toDateKV = null;
            toDateKV = PaymentsFilterMap["to_date"];
            if( toDateKV != null && toDateKV.Count > 0) 
                this.toDate =  toDateKV[toDateKV.Count - 1];

            // status
            List<string> statusKV = null;
            statusKV = PaymentsFilterMap["status"];
            if( statusKV != null && statusKV.Count > 0) 
                this.status =  statusKV;

            // page_size
            List<string> pageSizeKV = null;
            pageSizeKV = PaymentsFilterMap["page_size"];
            if( pageSizeKV != null && pageSizeKV.Count > 0) 
                this.pageSize =  pageSizeKV[pageSizeKV.Count - 1];

            // query_id
            List<string> queryIdKV = null;
            // query_id, from_index and to_index are written into the same fields that the response
            // fills, so a follow-up page request can reuse values from a previous result.
            queryIdKV = PaymentsFilterMap["query_id"];
            if( queryIdKV != null && queryIdKV.Count > 0) 
                this.QueryId =  queryIdKV[queryIdKV.Count - 1];

            // from_index
            List<string> fromIndexKV = null;
            fromIndexKV = PaymentsFilterMap["from_index"];
            if( fromIndexKV != null && fromIndexKV.Count > 0) 
                this.FromIndex =  fromIndexKV[fromIndexKV.Count - 1];

            // to_index
            List<string> toIndexKV = null;
            toIndexKV = PaymentsFilterMap["to_index"];
            if( toIndexKV != null && toIndexKV.Count > 0) 
                this.ToIndex =  toIndexKV[toIndexKV.Count - 1];

            // Returning this lets FindBy sit anywhere in the chain before Get.
            return this;
        }

        ///<summary>
        /// Retrieve Payments
        ///</summary>
        public Payments ForCustomer(string idCustomer) {
            // The parameter has the same name as the field, so the this prefix is what makes the
            // assignment reach the field. Only the id string is stored, and no Customer object is
            // built.
            this.idCustomer = idCustomer;
            return this;
        }


        ///<summary>
        /// Retrieve a Payments
        ///</summary>
        public Payments RetrievedBy(string requestor, string requestorType)
        {   
			// RequestedBy in Base records the requestor and requestor type; this wrapper only
			// returns the typed instance so chaining can continue.
			RequestedBy( requestor, requestorType);
			return this;
        }




        // API METHODS

        ///<summary>
        /// Retrieve a Payments
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public Payments Get(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                // The context, live mode and endpoint are applied before the handler is created,
                // so the handler receives an object that already carries them. Null live_mode and
                // api_end_point are passed on unchanged.
                WithContext(invocation_context, live_mode, api_end_point);

                RetrievePaymentsHandler handler = new RetrievePaymentsHandler();
                // Get returns whatever Process returns for this object.
                return handler.Process(this);
        
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                // An ApiException becomes a LandefenApiException built from its HTTP response. The
                // exception thrown here is not caught again by the general clause below.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Every other failure, including one raised inside WithContext or the handler, is
                // wrapped with status code 0, and the original exception is kept as the inner
                // exception.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }}

        /// <summary>
        /// The enumerator yields this object exactly once, so a foreach over a Payments visits the
        /// wrapper itself and not the entries of List.
        /// </summary>
        public IEnumerator<Payments> GetEnumerator()
        {
            yield return this;
        }
    }
}
