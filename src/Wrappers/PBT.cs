using System;
using System.Runtime.Serialization;
using Landefen.PaymentsApi.Client.Handlers;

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

        ///<summary>
        /// Manage a PBT enrollment: the customer who owns the account
        ///</summary>
        public PBT ForCustomer(string iDCUSTOMER)
        {
            this.Customer = new Customer(iDCUSTOMER);
            return this;
        }

        ///<summary>
        /// Manage a PBT enrollment: the customer account enrolled
        ///</summary>
        public PBT ForCustomerAccount(string iDCUSTOMERACCOUNT)
        {
            this.CustomerAccount = new CustomerAccount(iDCUSTOMERACCOUNT);
            return this;
        }

        ///<summary>
        /// Manage a PBT enrollment: the enrollment status to set
        ///</summary>
        public PBT WithStatus(string status)
        {
            Status = status;
            return this;
        }

        // API METHODS

        ///<summary>
        /// Enroll a customer account in PBT, or change its enrollment
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PBT Manage(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                ManagePBTEnrollmentHandler handler = new ManagePBTEnrollmentHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
    }
}
