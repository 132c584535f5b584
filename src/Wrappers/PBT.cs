using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A pay-by-text enrollment of a customer account.
    /// </summary>
    [DataContract]
    public class PBT : Base
    {
        [DataMember(Name="id")]
        public string Id;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="status")]
        public string Status;
        [DataMember(Name="customer")]
        public Customer Customer;
        [DataMember(Name="customer_account")]
        public CustomerAccount CustomerAccount;
        [DataMember(Name="audit_info")]
        public AuditInfo AuditInfo;

        public string GetId() { return Id; }
        public string GetUrl() { return Url; }
        public string GetStatus() { return Status; }
        public Customer GetCustomer() { return Customer; }
        public CustomerAccount GetCustomerAccount() { return CustomerAccount; }
        public AuditInfo GetAuditInfo() { return AuditInfo; }
    }
}
