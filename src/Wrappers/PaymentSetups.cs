/*
 * Queries a page of recurring payment setups. The caller names the customer with ForCustomer and
 * filters with FindBy, which copies chosen keys from a MultiMap into fields. Get then stores the
 * invocation context, passes the object to RetrievePaymentSetupsHandler and returns what it
 * produces. One set of data members serves both the query, through the lower-case filter fields,
 * and the answer's list and paging fields, so QueryId, FromIndex and ToIndex double as paging
 * inputs.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A page of recurring payment setups, and the filters of the request that reads it.
    /// </summary>
    [DataContract]
    public class PaymentSetups : Base
    {
        [DataMember(Name="list")]
        public List<PaymentSetup> List;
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
        [DataMember(Name="id_funding_account")]
        public string idFundingAccount;
        [DataMember(Name="id_customer_account")]
        public string idCustomerAccount;
        [DataMember(Name="confirmation_number")]
        public string confirmationNumber;
        /// <summary>
        /// Status and schedule type are lists, so one query can ask for several values; the other
        /// filters hold one string each.
        /// </summary>
        [DataMember(Name="status")]
        public List<string> status;
        [DataMember(Name="payment_setup_schedule_type")]
        public List<string> paymentSetupScheduleType;
        [DataMember(Name="from_date")]
        public string fromDate;
        [DataMember(Name="to_date")]
        public string toDate;
        /// <summary>
        /// Page size is a string, so this class does not check that it is a positive number.
        /// </summary>
        [DataMember(Name="page_size")]
        public string pageSize;

        public List<PaymentSetup> GetList() { return List; }
        public string GetTotalResultsCount() { return TotalResultsCount; }
        public string GetHasMoreResults() { return HasMoreResults; }
        public string GetUrl() { return Url; }
        public string GetFromIndex() { return FromIndex; }
        public string GetToIndex() { return ToIndex; }
        public string GetQueryId() { return QueryId; }
        public string GetIdCustomer() { return idCustomer; }
        public string GetIdFundingAccount() { return idFundingAccount; }
        public string GetIdCustomerAccount() { return idCustomerAccount; }
        public string GetConfirmationNumber() { return confirmationNumber; }
        public List<string> GetStatus() { return status; }
        public List<string> GetPaymentSetupScheduleType() { return paymentSetupScheduleType; }
        public string GetFromDate() { return fromDate; }
        public string GetToDate() { return toDate; }
        public string GetPageSize() { return pageSize; }

        ///<summary>
        /// Retrieve PaymentSetups: filters by key (id_funding_account, id_customer_account,
        /// confirmation_number, status, payment_setup_schedule_type, from_date, to_date, page_size,
        /// query_id, from_index, to_index); only the keys given are read, and a single-valued
        /// filter takes the last value of its key.
        ///</summary>
        public PaymentSetups FindBy(MultiMap<string> filterMap)
        {
            // id_funding_account
            List<string> idFundingAccountKV = filterMap["id_funding_account"];
            // A filter is taken only when its key holds at least one value. An absent key leaves
            // the field as it was, so two FindBy calls merge their filters rather than replace
            // them.
            if (idFundingAccountKV != null && idFundingAccountKV.Count > 0)
                this.idFundingAccount = idFundingAccountKV[idFundingAccountKV.Count - 1];

            // id_customer_account
            List<string> idCustomerAccountKV = filterMap["id_customer_account"];
            if (idCustomerAccountKV != null && idCustomerAccountKV.Count > 0)
                this.idCustomerAccount = idCustomerAccountKV[idCustomerAccountKV.Count - 1];

            // confirmation_number
            List<string> confirmationNumberKV = filterMap["confirmation_number"];
            if (confirmationNumberKV != null && confirmationNumberKV.Count > 0)
                this.confirmationNumber = confirmationNumberKV[confirmationNumberKV.Count - 1];

            // status
            List<string> statusKV = filterMap["status"];
            // The whole list is kept, not a copy. The MultiMap indexer returns its own stored
            // list, so values added to that key on the same map afterwards also appear in this
            // filter.
            if (statusKV != null && statusKV.Count > 0)
                this.status = statusKV;

            // payment_setup_schedule_type
            List<string> paymentSetupScheduleTypeKV = filterMap["payment_setup_schedule_type"];
            // As with status, every value is kept and the list is shared with the filter map.
            if (paymentSetupScheduleTypeKV != null && paymentSetupScheduleTypeKV.Count > 0)
                this.paymentSetupScheduleType = paymentSetupScheduleTypeKV;

            // from_date
            List<string> fromDateKV = filterMap["from_date"];
            // Dates are strings taken as given; no parsing or ordering check happens here.
            if (fromDateKV != null && fromDateKV.Count > 0)
                this.fromDate = fromDateKV[fromDateKV.Count - 1];

            // to_date
            List<string> toDateKV = filterMap["to_date"];
            if (toDateKV != null && toDateKV.Count > 0)
                this.toDate = toDateKV[toDateKV.Count - 1];

            // page_size
            List<string> pageSizeKV = filterMap["page_size"];
            if (pageSizeKV != null && pageSizeKV.Count > 0)
                this.pageSize = pageSizeKV[pageSizeKV.Count - 1];

            // query_id
            List<string> QueryIdKV = filterMap["query_id"];
            // The paging keys write into the same fields that hold the answer's query id and
            // indexes.
            if (QueryIdKV != null && QueryIdKV.Count > 0)
                this.QueryId = QueryIdKV[QueryIdKV.Count - 1];

            // from_index
            List<string> FromIndexKV = filterMap["from_index"];
            if (FromIndexKV != null && FromIndexKV.Count > 0)
                this.FromIndex = FromIndexKV[FromIndexKV.Count - 1];

            // to_index
            List<string> ToIndexKV = filterMap["to_index"];
            if (ToIndexKV != null && ToIndexKV.Count > 0)
                this.ToIndex = ToIndexKV[ToIndexKV.Count - 1];

            // Returns this so FindBy can be chained with ForCustomer and Get.
            return this;
        }

        ///<summary>
        /// Retrieve PaymentSetups of one customer
        ///</summary>
        public PaymentSetups ForCustomer(string idCustomer)
        {
            // The customer is set only here; FindBy ignores an id_customer key in the filter map.
            this.idCustomer = idCustomer;
            return this;
        }

        // API METHODS

        ///<summary>
        /// Retrieve PaymentSetups
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentSetups Get(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // Stores the context first so any client key, channel or requestor set on this
                // object reaches it before the handler runs.
                WithContext(invocation_context, live_mode, api_end_point);

                RetrievePaymentSetupsHandler handler = new RetrievePaymentSetupsHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Anything that is not an API client error, from WithContext or the handler, is
                // wrapped with status 0 and the original as the inner exception.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
    }
}
