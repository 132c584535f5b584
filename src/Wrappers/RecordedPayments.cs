/*
 * Carries a page of recorded payments with the paging fields that came with it. FindBy lets a
 * caller fill in from_index, to_index and query_id before a request. The chain methods return this
 * same instance typed as RecordedPayments so calls can be strung together.
 */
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
    public class RecordedPayments : Base
    {
        [DataMember(Name = "list")]
        public List<RecordedPayment> List;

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

        public List<RecordedPayment> GetList() { return this.List; }  

        public string GetTotalResultsCount() { return this.TotalResultsCount; }  

        public string GetHasMoreResults() { return this.HasMoreResults; }  

        public string GetUrl() { return this.Url; }  

        public string GetFromIndex() { return this.FromIndex; }  

        public string GetToIndex() { return this.ToIndex; }  

        public string GetQueryId() { return this.QueryId; }  

       /// <summary>
       /// Hides the base method with new so a chain keeps the RecordedPayments type; the base call
       /// does the work and this same object comes back.
       /// </summary>
       new public RecordedPayments ForClient(string clientKey)
        {
            base.ForClient(clientKey);
            return this;
        } 

       new public RecordedPayments VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        } 

       /// <summary>
       /// For each of the three keys, a null or empty list leaves the field as it was, and
       /// otherwise the last value wins. For example, from_index ["0", "20"] sets FromIndex to
       /// "20".
       /// </summary>
       public RecordedPayments FindBy(MultiMap<string> RecordedPaymentsFilterMap)
        {
            List<string> _from_index = RecordedPaymentsFilterMap["from_index"];
            if (_from_index != null && _from_index.Count >0)
                this.FromIndex = _from_index[_from_index.Count - 1];                                        

            List<string> _to_index = RecordedPaymentsFilterMap["to_index"];
            if (_to_index != null && _to_index.Count >0)
                this.ToIndex = _to_index[_to_index.Count - 1];                                        

            List<string> _query_id = RecordedPaymentsFilterMap["query_id"];
            if (_query_id != null && _query_id.Count >0)
                this.QueryId = _query_id[_query_id.Count - 1];                                        
            return this;
        }

       /// <summary>
       /// Takes no argument and changes nothing; it only returns this so it can sit in a chain.
       /// </summary>
       public RecordedPayments ForCustomer()
        { 
            return this;
        }

        /// <summary>
        /// Yields this instance exactly once, so a foreach over it runs a single time.
        /// </summary>
        new public IEnumerator<RecordedPayments> GetEnumerator()
        {
            yield return this;
        } 
    }
}
