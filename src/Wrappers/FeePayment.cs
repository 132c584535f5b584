using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        /// <summary>
        /// Fee payment request and response object; the fluent setters fill fields and return this,
        /// and Get sends the object through a handler.
        /// </summary>
        [DataContract] public class FeePayment : Base
        {
    /// <summary>
    /// The ID of the object.
    /// </summary>
    [DataMember(Name="id")]
    public string Id;
    /// <summary>
    /// URL of the object.
    /// </summary>
    [DataMember(Name="url")]
    public string Url;
    /// <summary>
    /// Nested fee object, set through WithFee.
    /// </summary>
    [DataMember(Name="fee")]
    public Fee Fee;
    /// <summary>
    /// The payment status:  * `payment_initiated` - payment is initiated * `payment_awaiting_return` - when the payment awaits a status returned from the payment network * `payment_completed` - the payment status completed * `payment_failed` - the payment failed processing * `payment_cancelled` - the payment cancelled processing
    /// </summary>
    [DataMember(Name="status")]
    public string Status;
    /// <summary>
    /// The method of payment:  * `ach_credit` * `ach_debit` * `bill_pay_credit` * `real_time_payment` * `check` * `zelle`
    /// </summary>
    [DataMember(Name="payment_method")]
    public string PaymentMethod;
    /// <summary>
    /// Confirmation number
    /// </summary>
    [DataMember(Name="confirmation_number")]
    public string ConfirmationNumber;
    /// <summary>
    /// Up to 20 customer-defined optional fields in the form of key-value pairs called tokens. Fields are given as a JSON object, as follows: { \"my_first_custom_field\" : \"this_is_a_string_value\" , \"my_second_custom_field\" : 12345 }  
    /// </summary>
    [DataMember(Name="custom_fields")]
    public Dictionary<string, string> CustomFields;
    /// <summary>
    /// ISO 4217 3-letter currency code.
    /// </summary>
    [DataMember(Name="currency_code3d")]
    public string CurrencyCode3d;
    /// <summary>
    /// The type of the amount is as follows:  * `payment_amount` - the payment amount will be exactly as specified  * `amount_owed` - amount being paid is the total amount owed as of the day the payment is executed
    /// </summary>
    [DataMember(Name="payment_amount_type")]
    public string PaymentAmountType;
    /// <summary>
    /// The amount of the payment submitted.
    /// </summary>
    [DataMember(Name="amount")]
    public string Amount;
    /// <summary>
    /// Security code of the payment account
    /// </summary>
    [DataMember(Name="card_cvv_number")]
    public string CardCvvNumber;
    /// <summary>
    /// ISO 8601 YYYY-MM-DD Date when the payment will be executed on. On date of request submission the lookup will result in `{ today plus 2 to 5 banking days }`. For one-time payments, the lookup will get the next avaialble payment date relative to the current date. Each applicable payment definition is taken into account for the lookup.  The below business days are dates excluded from the lookup.  * Saturday * Sunday * Thanksgiving (US) * Memorial Day (US) * Thanksgiving (US) * Labor Day (US) * Friday after Thanksgiving (US) * Columbus Day (US) * Christmas Day (US) * Black Friday (US)
    /// </summary>
    [DataMember(Name="payment_date")]
    public string PaymentDate;
    /// <summary>
    /// The type of payment schedule:  * `synchronous`  * `asynchronous`
    /// </summary>
    [DataMember(Name="payment_schedule_type")]
    public string PaymentScheduleType;
    /// <summary>
    /// The request date of the payment
    /// </summary>
    [DataMember(Name="payment_request_date")]
    public string PaymentRequestDate;
    /// <summary>
    /// ref
    /// </summary>
    [DataMember(Name="payment_reference")]
    public string PaymentReference;
    /// <summary>
    /// The expected settlement date of the payment
    /// </summary>
    [DataMember(Name="expected_payment_settlement_date")]
    public string ExpectedPaymentSettlementDate;
    /// <summary>
    /// The payment entry date
    /// </summary>
    [DataMember(Name="payment_entry_date")]
    public string PaymentEntryDate;
    /// <summary>
    /// The date that a payment is returned.
    /// </summary>
    [DataMember(Name="payment_return_date")]
    public string PaymentReturnDate;
    /// <summary>
    /// Any code or reason provided regarding the return.
    /// </summary>
    [DataMember(Name="return_code")]
    public string ReturnCode;
    /// <summary>
    /// Email to be notified when payment status is changed.
    /// </summary>
    [DataMember(Name="payment_notification_email")]
    public string PaymentNotificationEmail;
    /// <summary>
    /// Comments regarding the payment
    /// </summary>
    [DataMember(Name="comments")]
    public string Comments;
    /// <summary>
    /// Indicates if the payment is delted
    /// </summary>
    [DataMember(Name="deleted")]
    public string Deleted;
    /// <summary>
    /// Nested customer, funding account and customer account objects; FromAccount and ToAccount set
    /// the last two.
    /// </summary>
    [DataMember(Name="customer")]
    public Customer Customer;
    [DataMember(Name="funding_account")]
    public FundingAccount FundingAccount;
    [DataMember(Name="customer_account")]
    public CustomerAccount CustomerAccount;
    /// <summary>
    /// Payment authorization request details
    /// </summary>
    [DataMember(Name="payment_authorization")]
    public PaymentAuthorization PaymentAuthorization;
    /// <summary>
    /// Payment network response details
    /// </summary>
    [DataMember(Name="payment_network_response")]
    public PaymentNetworkResponse PaymentNetworkResponse;
    /// <summary>
    /// Audit timestamp(s), requestors, requestor types related to the payment resource during its lifecycle
    /// </summary>
    [DataMember(Name="audit_info")]
    public AuditInfo AuditInfo;
    /// <summary>
    /// Fee Identifier the payment is reference to
    /// </summary>
    [DataMember(Name="ID_FEE")]
    public string ID_FEE;
    /// <summary>
    /// Customer ID the payment belongs to, set through ForCustomer.
    /// </summary>
    [DataMember(Name="ID_CUSTOMER")]
    public string ID_CUSTOMER;
       public string GetId() {
            return Id;
        }
       public string GetUrl() {
            return Url;
        }
       public Fee GetFee() {
            return Fee;
        }
       public string GetStatus() {
            return Status;
        }
       public string GetPaymentMethod() {
            return PaymentMethod;
        }
       public string GetConfirmationNumber() {
            return ConfirmationNumber;
        }
       public Dictionary<string, string> GetCustomFields() {
            return CustomFields;
        }
       public string GetCurrencyCode3d() {
            return CurrencyCode3d;
        }
       public string GetPaymentAmountType() {
            return PaymentAmountType;
        }
       public string GetAmount() {
            return Amount;
        }
       public string GetCardCvvNumber() {
            return CardCvvNumber;
        }
       public string GetPaymentDate() {
            return PaymentDate;
        }
       public string GetPaymentScheduleType() {
            return PaymentScheduleType;
        }
       public string GetPaymentRequestDate() {
            return PaymentRequestDate;
        }
       public string GetPaymentReference() {
            return PaymentReference;
        }
       public string GetExpectedPaymentSettlementDate() {
            return ExpectedPaymentSettlementDate;
        }
       public string GetPaymentEntryDate() {
            return PaymentEntryDate;
        }
       public string GetPaymentReturnDate() {
            return PaymentReturnDate;
        }
       public string GetReturnCode() {
            return ReturnCode;
        }
       public string GetPaymentNotificationEmail() {
            return PaymentNotificationEmail;
        }
       public string GetComments() {
            return Comments;
        }
       public string GetDeleted() {
            return Deleted;
        }
       public Customer GetCustomer() {
            return Customer;
        }
       public FundingAccount GetFundingAccount() {
            return FundingAccount;
        }
       public CustomerAccount GetCustomerAccount() {
            return CustomerAccount;
        }
       public PaymentAuthorization GetPaymentAuthorization() {
            return PaymentAuthorization;
        }
       public PaymentNetworkResponse GetPaymentNetworkResponse() {
            return PaymentNetworkResponse;
        }
       public AuditInfo GetAuditInfo() {
            return AuditInfo;
        }
       public string GetID_FEE() {
            return ID_FEE;
        }
       public string GetID_CUSTOMER() {
            return ID_CUSTOMER;
        }


        /// <summary>
        /// The fee ID is the only field set here; all other fields stay null until set by the
        /// fluent methods or filled from a response.
        /// </summary>
        public FeePayment(string iDFEE = null) {
            ID_FEE = iDFEE;
        }
        /// <summary>
        /// Hides the base method so that chained calls keep the FeePayment type instead of the base
        /// type.
        /// </summary>
        public FeePayment ForClient(string clientKey) {
            base.ForClient(clientKey);
            return this;
        }

        /// <summary>
        /// Same pattern as ForClient: calls the base method and returns this typed as FeePayment
        /// for chaining.
        /// </summary>
        public FeePayment VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        }

        /**
         * Provide detail for the fee payment.
         */

        public FeePayment WithDetails(
            string paymentAmountType,
            string amount,
            string paymentDate,
            string paymentRequestDate,
            string cardCvvNumber) {
                 
            // Every argument is assigned as given, so passing null clears a value set earlier.
            PaymentAmountType = paymentAmountType;
            Amount = amount;
            PaymentDate = paymentDate;
            PaymentRequestDate = paymentRequestDate;
            CardCvvNumber = cardCvvNumber;

           return this;
        }

        /**
         * Provide the funding account object
         */
         public FeePayment FromAccount(FundingAccount fundingAccount){               
             // Stores the reference as given, so later changes to the account object show up on
             // this payment.
             FundingAccount = fundingAccount;
             return this;
         }

        /**
         * Provide the customer account object
         */
         public FeePayment ToAccount(CustomerAccount customerAccount){               
             // Stores the reference as given, like FromAccount.
             CustomerAccount = customerAccount;
             return this;
         }

         public FeePayment WithReference(string paymentReference ){
             PaymentReference = paymentReference;
             return this;
         }
         
        public FeePayment WithStatus( string status ){
            Status = status;
            return this;
        }
         
        /// <summary>
        /// The dictionary is stored, not copied, so later edits by the caller change what is sent.
        /// </summary>
        public FeePayment WithCustomFields(Dictionary<string,string> customFields ){
            CustomFields = customFields;
            return this;
        }
         

        /// <summary>
        /// The memo text goes into the Comments field.
        /// </summary>
        public FeePayment WithMemo(string comments){             
            Comments = comments;
            return this;
        }
         public FeePayment WithFee(Fee fee){
             Fee = fee;
             return this;
         }
         

                 
         public FeePayment ForCustomer(string iDCUSTOMER ){
             ID_CUSTOMER = iDCUSTOMER;
             return this;
         }				
         /**
         * Return a retrieved fee payment.
         *
         * @param requestor
         * @param requestorType
         */
         public FeePayment RetrievedBy(string requestor,
            string requestorType) {

            // Records the requestor through the base class before the call is made, so it must
            // come before Get in a chain.
            RequestedBy(requestor, requestorType);

            return this;
        }
		
        /**
         * Get the Fee Payment identified within the context of the Client, given the HTTP request
         * context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FeePayment.
         */
         public FeePayment Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                // The context must be applied before the handler runs, since the handler works
                // from the state of this object.
                WithContext(invocation_context ,live_mode, api_end_point);

                RetrieveFeePaymentHandler handler = new RetrieveFeePaymentHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                // Service errors become LandefenApiException built from the HTTP response, so
                // callers only need to catch one exception type.
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (Exception e) {
                // Any other failure is wrapped with status 0 and the original exception as the
                // inner one, so 0 means the failure did not come from an HTTP response.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
        	// enumerable wrapper
        public IEnumerator<FeePayment> GetEnumerator()
        {
            // Yields this payment exactly once, as a one-item sequence.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}
