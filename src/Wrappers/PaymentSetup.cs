/*
 * Builds, sends and receives one recurring payment setup. A caller creates it with an id or none,
 * and chains ForCustomer, FromAccount, WithDetails and WithPaymentSchedule to fill fields. It then
 * calls Create, Get, Update or Delete; each stores the context, live mode and endpoint through
 * WithContext, passes the object itself to that operation's handler, and returns what the handler
 * produces. The setup and customer ids ride in ID_PAYMENT_SETUP and ID_CUSTOMER beside the
 * answer's fields.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A recurring payment setup: a schedule of payments from a funding account to a customer account.
    /// </summary>
    [DataContract]
    public class PaymentSetup : Base
    {
        /// <summary>
        /// Filled from the answer, and also preset by the constructor to the same value as
        /// ID_PAYMENT_SETUP.
        /// </summary>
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
        /// <summary>
        /// Amount and the other scalar fields are strings, so this class does no parsing or range
        /// checks on them.
        /// </summary>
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
        /// <summary>
        /// The customer here is only an id string: ForCustomer never builds a Customer object,
        /// unlike PBT and RecordedPayment.
        /// </summary>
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
            // Both fields get the same value, so after new PaymentSetup("x") both read "x"; with
            // no argument both stay null.
            ID_PAYMENT_SETUP = iDPAYMENTSETUP;
            Id = ID_PAYMENT_SETUP;
        }

        ///<summary>
        /// Create/Get/Update/Delete a PaymentSetup: the customer who owns it
        ///</summary>
        public PaymentSetup ForCustomer(string iDCUSTOMER)
        {
            // Overwrites any earlier customer id, and passing null clears it.
            ID_CUSTOMER = iDCUSTOMER;
            return this;
        }

        ///<summary>
        /// Create/Update a PaymentSetup: the funding account the payments are made from
        ///</summary>
        public PaymentSetup FromAccount(FundingAccount fundingAccount)
        {
            // Stores the reference itself, so later changes to the caller's FundingAccount object
            // also show up here before a call.
            this.FundingAccount = fundingAccount;
            return this;
        }

        ///<summary>
        /// Create/Update a PaymentSetup: schedule type and amount; a null argument clears that field
        ///</summary>
        public PaymentSetup WithDetails(string paymentSetupScheduleType, string amount)
        {
            // Both fields are always assigned, so WithDetails(null, "10.00") sets the amount but
            // also clears a schedule type set earlier.
            PaymentSetupScheduleType = paymentSetupScheduleType;
            Amount = amount;
            return this;
        }

        ///<summary>
        /// Create/Update a PaymentSetup: its schedule (an update sends only the limit amount)
        ///</summary>
        public PaymentSetup WithPaymentSchedule(PaymentSchedule paymentSchedule)
        {
            // Like FromAccount, keeps the caller's object by reference rather than a copy.
            this.PaymentSchedule = paymentSchedule;
            return this;
        }

        // API METHODS

        ///<summary>
        /// Create a recurring PaymentSetup
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentSetup Create(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // Must run first: it writes any client key, channel or requestor set on this
                // object into the context, and records live mode and endpoint.
                WithContext(invocation_context, live_mode, api_end_point);

                CreateRecurringPaymentSetupHandler handler = new CreateRecurringPaymentSetupHandler();
                // The handler receives this object whole, and its return value goes straight back
                // to the caller.
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                // An API client error becomes a LandefenApiException built from its HTTP response,
                // and this throw is not caught by the general catch below.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Any other exception is wrapped with status 0 and kept as the inner exception.
                // This includes a NullReferenceException from WithContext on a null context while
                // a client key is set.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        ///<summary>
        /// Retrieve a PaymentSetup
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentSetup Get(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                GetPaymentSetupHandler handler = new GetPaymentSetupHandler();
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

        ///<summary>
        /// Update a PaymentSetup
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentSetup Update(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                // The context is stored again on every call, so one object can be reused with a
                // different context or endpoint for each operation.
                WithContext(invocation_context, live_mode, api_end_point);

                UpdatePaymentSetupHandler handler = new UpdatePaymentSetupHandler();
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

        ///<summary>
        /// Delete a PaymentSetup: the answer carries id, url, status and deleted
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentSetup Delete(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                // Follows the same order as the other operations; only the handler differs.
                DeletePaymentSetupHandler handler = new DeletePaymentSetupHandler();
                return handler.Process(this);
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Status 0 marks a failure that was not an API client error.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
    }
}
