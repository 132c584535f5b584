/*
 * Reads the pay-by-text enrollments of one customer. The caller names the customer with
 * ForCustomer and can narrow by customer account through FindBy, then calls Get. Get attaches the
 * invocation context and hands the object itself to RetrievePBTsHandler. One class carries both
 * the request filters and the answer's list and paging fields. API client errors come back as
 * LandefenApiException built from the HTTP response, and any other exception is wrapped with
 * status 0.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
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
        /// <summary>
        /// The filter fields belong to the same data contract as the answer fields, so they are
        /// serialized under these names too.
        /// </summary>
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

        ///<summary>
        /// Retrieve PBTs: the customer whose enrollments are read
        ///</summary>
        public PBTs ForCustomer(string idCustomer)
        {
            this.idCustomer = idCustomer;
            return this;
        }

        ///<summary>
        /// Retrieve PBTs: filters by key (id_customer_account); a key's last value is used.
        ///</summary>
        public PBTs FindBy(MultiMap<string> filterMap)
        {
            // id_customer_account
            List<string> idCustomerAccountKV = filterMap["id_customer_account"];
            // A missing key or an empty list leaves the current value as it was instead of
            // clearing it. With "A" then "B" added under the key, "B" is kept.
            if (idCustomerAccountKV != null && idCustomerAccountKV.Count > 0)
                this.idCustomerAccount = idCustomerAccountKV[idCustomerAccountKV.Count - 1];

            return this;
        }

        // API METHODS

        ///<summary>
        /// Retrieve the PBT enrollments of a customer
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PBTs Get(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // Runs before the handler so any client key, channel or requestor set earlier on
                // this object is written into the context.
                WithContext(invocation_context, live_mode, api_end_point);

                RetrievePBTsHandler handler = new RetrievePBTsHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Catches everything else, including a failure inside WithContext. An exception
                // thrown by the first catch is not caught here.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
    }
}
