using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// The pay-by-text enrollments of a customer, and the filters of the request that reads them.
    /// </summary>
    [DataContract]
    public class PBTs : Base
    {
        [DataMember(Name="list")]
        public List<PBT> List;
        [DataMember(Name="total_results_count")]
        public string TotalResultsCount;
        [DataMember(Name="has_more_results")]
        public string HasMoreResults;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="from_index")]
        public string FromIndex;
        [DataMember(Name="to_index")]
        public string ToIndex;
        [DataMember(Name="query_id")]
        public string QueryId;
        [DataMember(Name="id_customer")]
        public string idCustomer;
        [DataMember(Name="id_customer_account")]
        public string idCustomerAccount;

        public List<PBT> GetList() { return List; }
        public string GetTotalResultsCount() { return TotalResultsCount; }
        public string GetHasMoreResults() { return HasMoreResults; }
        public string GetUrl() { return Url; }
        public string GetFromIndex() { return FromIndex; }
        public string GetToIndex() { return ToIndex; }
        public string GetQueryId() { return QueryId; }
        public string GetIdCustomer() { return idCustomer; }
        public string GetIdCustomerAccount() { return idCustomerAccount; }
    }
}
