using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A payment made outside the service and recorded in it.
    /// </summary>
    [DataContract]
    public class RecordedPayment : Base
    {
        [DataMember(Name="id")]
        public string Id;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="status")]
        public string Status;
        [DataMember(Name="amount")]
        public string Amount;
        [DataMember(Name="currency_code3d")]
        public string CurrencyCode3d;
        [DataMember(Name="payment_date")]
        public string PaymentDate;
        [DataMember(Name="payment_method")]
        public string PaymentMethod;
        [DataMember(Name="payment_reference")]
        public string PaymentReference;
        [DataMember(Name="comments")]
        public string Comments;
        [DataMember(Name="custom_fields")]
        public Dictionary<string, string> CustomFields;
        [DataMember(Name="customer")]
        public Customer Customer;
        [DataMember(Name="funding_account")]
        public FundingAccount FundingAccount;
        [DataMember(Name="customer_account")]
        public CustomerAccount CustomerAccount;
        [DataMember(Name="audit_info")]
        public AuditInfo AuditInfo;
        [DataMember(Name="ID_PAYMENT")]
        public string ID_PAYMENT;

        public string GetId() { return Id; }
        public string GetUrl() { return Url; }
        public string GetStatus() { return Status; }
        public string GetAmount() { return Amount; }
        public string GetCurrencyCode3d() { return CurrencyCode3d; }
        public string GetPaymentDate() { return PaymentDate; }
        public string GetPaymentMethod() { return PaymentMethod; }
        public string GetPaymentReference() { return PaymentReference; }
        public string GetComments() { return Comments; }
        public Dictionary<string, string> GetCustomFields() { return CustomFields; }
        public Customer GetCustomer() { return Customer; }
        public FundingAccount GetFundingAccount() { return FundingAccount; }
        public CustomerAccount GetCustomerAccount() { return CustomerAccount; }
        public AuditInfo GetAuditInfo() { return AuditInfo; }
        public string GetID_PAYMENT() { return ID_PAYMENT; }

        /// <summary>
        /// Sets ID_PAYMENT and Id, the id of the record to act on.
        /// </summary>
        public RecordedPayment(string iDPAYMENT = null)
        {
            ID_PAYMENT = iDPAYMENT;
            Id = ID_PAYMENT;
        }
    }
}
