/*
 * Holds a list of refunds with its paging fields and the filters for a refund search, and sends
 * that search through Get. FindBy copies filters from a MultiMap, while ForCustomer sets the
 * customer filter directly. Both write the same field, so whichever runs last decides it. Get sets
 * the invocation context, passes the instance to RetrieveRefundsHandler and returns the handler's
 * result, with errors surfacing as LandefenApiException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RestSharp;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    [DataContract]
    public class Refunds : Base
    {
        [DataMember(Name = "list")]
        public List<Refund> List;

        [DataMember(Name = "total_results_count")]
        public string TotalResultsCount;

        [DataMember(Name = "has_more_results")]
        public string HasMoreResults;

        [DataMember(Name = "url")]
        public string Url;

        [DataMember(Name = "from_index")]
        public string FromIndex;

        [DataMember(Name = "to_index")]
        public string ToIndex;

        [DataMember(Name = "query_id")]
        public string QueryId;

        [DataMember(Name = "id_customer")]
        public string idCustomer;

        [DataMember(Name = "confirmation_number")]
        public string confirmationNumber;

        /// <summary>
        /// Unlike the other filters, status is a list, so one search can carry several statuses.
        /// </summary>
        [DataMember(Name = "status")]
        public List<string> status;

        [DataMember(Name = "from_date")]
        public string fromDate;

        [DataMember(Name = "to_date")]
        public string toDate;

        [DataMember(Name = "page_size")]
        public string pageSize;

        public List<Refund> GetList() { return this.List; }  

        public string GetTotalResultsCount() { return this.TotalResultsCount; }  

        public string GetHasMoreResults() { return this.HasMoreResults; }  

        public string GetUrl() { return this.Url; }  

        public string GetFromIndex() { return this.FromIndex; }  

        public string GetToIndex() { return this.ToIndex; }  

        public string GetQueryId() { return this.QueryId; }  

        public string GetIdCustomer() { return this.idCustomer; }  

        public string GetConfirmationNumber() { return this.confirmationNumber; }  

        public List<string> GetStatus() { return this.status; }  

        public string GetFromDate() { return this.fromDate; }  

        public string GetToDate() { return this.toDate; }  

        public string GetPageSize() { return this.pageSize; }

        /// <summary>
        /// Hidden with new so a chain returns Refunds rather than the base type; this same object
        /// is returned.
        /// </summary>
        new public Refunds ForClient(string clientKey)
        {
            base.ForClient(clientKey);
            return this;
        } 

       new public Refunds VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        } 

       /// <summary>
       /// For each key, a null or empty list leaves the field unchanged. Status keeps every value,
       /// while the other keys keep only the last one. For example, status ["A", "B"] keeps both,
       /// while page_size ["10", "50"] sets pageSize to "50".
       /// </summary>
       public Refunds FindBy(MultiMap<string> RefundsFilterMap)
        {
            List<string> _idCustomer = RefundsFilterMap["id_customer"];
            if (_idCustomer != null && _idCustomer.Count >0)
                this.idCustomer = _idCustomer[_idCustomer.Count - 1];                                        

            List<string> _confirmationNumber = RefundsFilterMap["confirmation_number"];
            if (_confirmationNumber != null && _confirmationNumber.Count >0)
                this.confirmationNumber = _confirmationNumber[_confirmationNumber.Count - 1];                                        

            List<string> _fromDate = RefundsFilterMap["from_date"];
            if (_fromDate != null && _fromDate.Count >0)
                this.fromDate = _fromDate[_fromDate.Count - 1];                                        

            List<string> _toDate = RefundsFilterMap["to_date"];
            if (_toDate != null && _toDate.Count >0)
                this.toDate = _toDate[_toDate.Count - 1];                                        

            List<string> _status = RefundsFilterMap["status"];
            // Keeps the whole list instead of its last item, the only filter here that can hold
            // more than one value.
            if (_status != null && _status.Count >0)
                this.status = _status;                                        

            List<string> _pageSize = RefundsFilterMap["page_size"];
            if (_pageSize != null && _pageSize.Count >0)
                this.pageSize = _pageSize[_pageSize.Count - 1];                                        

            List<string> _query_id = RefundsFilterMap["query_id"];
            if (_query_id != null && _query_id.Count >0)
                this.QueryId = _query_id[_query_id.Count - 1];                                        

            List<string> _from_index = RefundsFilterMap["from_index"];
            if (_from_index != null && _from_index.Count >0)
                this.FromIndex = _from_index[_from_index.Count - 1];                                        

            List<string> _to_index = RefundsFilterMap["to_index"];
            if (_to_index != null && _to_index.Count >0)
                this.ToIndex = _to_index[_to_index.Count - 1];                                        
            return this;
        }

       /// <summary>
       /// Writes the same field as the id_customer entry of FindBy, so the later of the two calls
       /// wins.
       /// </summary>
       public Refunds ForCustomer(string idCustomer)
        { 
            this.idCustomer =idCustomer;
            return this;
        }

        /// <summary>
        /// Passes requestor and type to the inherited RequestedBy and returns this for chaining.
        /// </summary>
        public Refunds RetrievedBy(string requestor, string requestorType)
        { 
            this.RequestedBy(requestor, requestorType);
            return this;
        }

        /// <summary>
        /// WithContext runs inside the try before RetrieveRefundsHandler processes the instance, so
        /// its failures are wrapped too. ApiException is rebuilt from its HTTP response, and any
        /// other exception is rethrown as LandefenApiException with 0 as the second argument.
        /// </summary>
        public Refunds Get(InvocationContext invocation_context,
                             string live_mode = null,
                             string api_end_point = null)
        {
            try
            {
                WithContext(invocation_context, live_mode, api_end_point);
                RetrieveRefundsHandler handler = new RetrieveRefundsHandler();
                return handler.Process(this);
            }
            catch (ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception ex)
            {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }  
        /// <summary>
        /// Yields this instance once for foreach.
        /// </summary>
        new public IEnumerator<Refunds> GetEnumerator()
        {
            yield return this;
        } 
    }
}
