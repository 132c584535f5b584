/*
 * Records a payment made outside the service, and deletes one. The caller builds it with a payment
 * id or none, names the customer with ForCustomer, and fills amount, date, method and reference
 * with WithDetails. It then calls Create or Delete; each stores the invocation context through
 * WithContext, hands the object itself to its handler and returns what that handler produces. API
 * client errors are rebuilt from the HTTP response, and any other exception becomes a
 * LandefenApiException with status 0.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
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
        /// <summary>
        /// Money and date values are plain strings; this class neither parses nor checks them.
        /// </summary>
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
        /// <summary>
        /// Set together with Id by the constructor, and changed by no other method here.
        /// </summary>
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
            // Both fields get the same value, so after new RecordedPayment("p1") Id and ID_PAYMENT
            // both read "p1"; a later assignment to one does not change the other.
            ID_PAYMENT = iDPAYMENT;
            Id = ID_PAYMENT;
        }

        ///<summary>
        /// Record a payment: the customer who made it
        ///</summary>
        public RecordedPayment ForCustomer(string iDCUSTOMER)
        {
            // Builds a new Customer from the id each time, replacing any Customer already on this
            // object along with its other fields.
            this.Customer = new Customer(iDCUSTOMER);
            return this;
        }

        ///<summary>
        /// Record a payment: its details; a null argument clears that field
        ///</summary>
        public RecordedPayment WithDetails(string amount, string paymentDate, string paymentMethod, string paymentReference)
        {
            // All four fields are assigned, so WithDetails("25.00", null, null, null) sets the
            // amount and clears any date, method and reference set before.
            Amount = amount;
            PaymentDate = paymentDate;
            PaymentMethod = paymentMethod;
            PaymentReference = paymentReference;
            return this;
        }

        // API METHODS

        ///<summary>
        /// Record a payment made outside the service
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public RecordedPayment Create(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // Runs first so a client key, channel or requestor set on this object is copied
                // into the context before the handler receives it.
                WithContext(invocation_context, live_mode, api_end_point);

                RecordPaymentHandler handler = new RecordPaymentHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // A failure that is not an API client error, including one thrown inside
                // WithContext, is wrapped with status 0 and the original exception inside.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        ///<summary>
        /// Delete a recorded payment: the answer has no body, so the result carries only the headers and status
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public RecordedPayment Delete(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // Same order as Create; the delete handler gets this object, with the Id set by
                // the constructor.
                WithContext(invocation_context, live_mode, api_end_point);

                DeleteRecordPaymentHandler handler = new DeleteRecordPaymentHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Status 0 here means the failure did not come from the API client, so no HTTP
                // status is reported.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
    }
}
