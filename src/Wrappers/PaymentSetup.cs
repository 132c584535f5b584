using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A recurring payment setup: a schedule of payments from a funding account to a customer account.
    /// </summary>
    [DataContract]
    public class PaymentSetup : Base
    {
        [DataMember(Name="id")]
        public string Id;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="status")]
        public string Status;
        [DataMember(Name="confirmation_number")]
        public string ConfirmationNumber;
        [DataMember(Name="payment_method")]
        public string PaymentMethod;
        [DataMember(Name="payment_setup_schedule_type")]
        public string PaymentSetupScheduleType;
        [DataMember(Name="amount")]
        public string Amount;
        [DataMember(Name="currency_code3d")]
        public string CurrencyCode3d;
        [DataMember(Name="payment_schedule")]
        public PaymentSchedule PaymentSchedule;
        [DataMember(Name="fee")]
        public Fee Fee;
        [DataMember(Name="custom_fields")]
        public Dictionary<string, string> CustomFields;
        [DataMember(Name="comments")]
        public string Comments;
        [DataMember(Name="deleted")]
        public string Deleted;
        [DataMember(Name="customer")]
        public Customer Customer;
        [DataMember(Name="funding_account")]
        public FundingAccount FundingAccount;
        [DataMember(Name="customer_account")]
        public CustomerAccount CustomerAccount;
        [DataMember(Name="audit_info")]
        public AuditInfo AuditInfo;
        [DataMember(Name="ID_CUSTOMER")]
        public string ID_CUSTOMER;
        [DataMember(Name="ID_PAYMENT_SETUP")]
        public string ID_PAYMENT_SETUP;

        public string GetId() { return Id; }
        public string GetUrl() { return Url; }
        public string GetStatus() { return Status; }
        public string GetConfirmationNumber() { return ConfirmationNumber; }
        public string GetPaymentMethod() { return PaymentMethod; }
        public string GetPaymentSetupScheduleType() { return PaymentSetupScheduleType; }
        public string GetAmount() { return Amount; }
        public string GetCurrencyCode3d() { return CurrencyCode3d; }
        public PaymentSchedule GetPaymentSchedule() { return PaymentSchedule; }
        public Fee GetFee() { return Fee; }
        public Dictionary<string, string> GetCustomFields() { return CustomFields; }
        public string GetComments() { return Comments; }
        public string GetDeleted() { return Deleted; }
        public Customer GetCustomer() { return Customer; }
        public FundingAccount GetFundingAccount() { return FundingAccount; }
        public CustomerAccount GetCustomerAccount() { return CustomerAccount; }
        public AuditInfo GetAuditInfo() { return AuditInfo; }
        public string GetID_CUSTOMER() { return ID_CUSTOMER; }
        public string GetID_PAYMENT_SETUP() { return ID_PAYMENT_SETUP; }

        /// <summary>
        /// Sets ID_PAYMENT_SETUP and Id, the id of the record to act on.
        /// </summary>
        public PaymentSetup(string iDPAYMENTSETUP = null)
        {
            ID_PAYMENT_SETUP = iDPAYMENTSETUP;
            Id = ID_PAYMENT_SETUP;
        }
    }
}
