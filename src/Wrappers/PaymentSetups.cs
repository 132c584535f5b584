using System.Collections.Generic;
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
        [DataMember(Name="status")]
        public List<string> status;
        [DataMember(Name="payment_setup_schedule_type")]
        public List<string> paymentSetupScheduleType;
        [DataMember(Name="from_date")]
        public string fromDate;
        [DataMember(Name="to_date")]
        public string toDate;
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
    }
}
