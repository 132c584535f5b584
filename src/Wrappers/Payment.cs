using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
using Landefen.PaymentsApi.Client.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// object
    /// </summary>
    [DataContract]
    public class Payment : Base
    {
        [DataMember(Name="id")]
        public string Id;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="fee")]
        public Fee Fee;
        [DataMember(Name="status")]
        public string Status;
        [DataMember(Name="payment_method")]
        public string PaymentMethod;
        [DataMember(Name="confirmation_number")]
        public string ConfirmationNumber;
        [DataMember(Name="custom_fields")]
        public Dictionary<string, string> CustomFields;
        [DataMember(Name="currency_code3d")]
        public string CurrencyCode3d;
        [DataMember(Name="payment_amount_type")]
        public string PaymentAmountType;
        [DataMember(Name="amount")]
        public string Amount;
        [DataMember(Name="card_cvv_number")]
        public string CardCvvNumber;
        [DataMember(Name="payment_date")]
        public string PaymentDate;
        [DataMember(Name="payment_schedule_type")]
        public string PaymentScheduleType;
        [DataMember(Name="payment_request_date")]
        public string PaymentRequestDate;
        [DataMember(Name="payment_reference")]
        public string PaymentReference;
        [DataMember(Name="expected_payment_settlement_date")]
        public string ExpectedPaymentSettlementDate;
        [DataMember(Name="payment_entry_date")]
        public string PaymentEntryDate;
        [DataMember(Name="payment_return_date")]
        public string PaymentReturnDate;
        [DataMember(Name="return_code")]
        public string ReturnCode;
        [DataMember(Name="payment_notification_email")]
        public string PaymentNotificationEmail;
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
        [DataMember(Name="payment_authorization")]
        public PaymentAuthorization PaymentAuthorization;
        [DataMember(Name="payment_network_response")]
        public PaymentNetworkResponse PaymentNetworkResponse;
        [DataMember(Name="audit_info")]
        public AuditInfo AuditInfo;
        [DataMember(Name="ID_CUSTOMER")]
        public string ID_CUSTOMER;
        [DataMember(Name="ID_PAYMENT")]
        public string ID_PAYMENT;

        ///<summary>
        /// id
        ///</summary>
        public string GetId()
        {
            return Id;
        }

        ///<summary>
        /// url
        ///</summary>
        public string GetUrl()
        {
            return Url;
        }

        ///<summary>
        /// fee
        ///</summary>
        public Fee GetFee()
        {
            return Fee;
        }

        ///<summary>
        /// Status
        ///</summary>
        public string GetStatus()
        {
            return Status;
        }

        ///<summary>
        /// Payment method used (create/update only)
        ///</summary>
        public string GetPaymentMethod()
        {
            return PaymentMethod;
        }

        ///<summary>
        /// Confirmation number by financial institution (create/update only)
        ///</summary>
        public string GetConfirmationNumber()
        {
            return ConfirmationNumber;
        }

        ///<summary>
        /// Custom fields. Maximum 10 userdefined fields allowed (read/write).
        ///</summary>
        public Dictionary<string, string> GetCustomFields()
        {
            return CustomFields;
        }

        ///<summary>
        /// currency code
        ///</summary>
        public string GetCurrencyCode3d()
        {
            return CurrencyCode3d;
        }

        ///<summary>
        /// payment Amount
        ///</summary>
        public string GetPaymentAmountType()
        {
            return PaymentAmountType;
        }

        ///<summary>
        /// Amount
        ///</summary>
        public string GetAmount()
        {
            return Amount;
        }

        ///<summary>
        /// The CVV number is the three-digits security code usually on the back of a credit card, and needed optionally depending on the terms and conditions of some payment networks.
        ///</summary>
        public string GetCardCvvNumber()
        {
            return CardCvvNumber;
        }

        ///<summary>
        /// Date when the payment is expected to be deducted or settled.
        ///</summary>
        public string GetPaymentDate()
        {
            return PaymentDate;
        }

        ///<summary>
        /// payment_schedule_type
        ///</summary>
        public string GetPaymentScheduleType()
        {
            return PaymentScheduleType;
        }

        ///<summary>
        /// Payment request date is the date this payment was originally sent from your system, you can pass it.
        ///</summary>
        public string GetPaymentRequestDate()
        {
            return PaymentRequestDate;
        }

        ///<summary>
        /// payment_reference
        ///</summary>
        public string GetPaymentReference()
        {
            return PaymentReference;
        }

        ///<summary>
        /// Date when this payment is expected to be settled.
        ///</summary>
        public string GetExpectedPaymentSettlementDate()
        {
            return ExpectedPaymentSettlementDate;
        }

        ///<summary>
        /// Date when the payment are entry in the processors.
        ///</summary>
        public string GetPaymentEntryDate()
        {
            return PaymentEntryDate;
        }

        ///<summary>
        /// Effective return date of the payment.
        ///</summary>
        public string GetPaymentReturnDate()
        {
            return PaymentReturnDate;
        }

        ///<summary>
        /// return code
        ///</summary>
        public string GetReturnCode()
        {
            return ReturnCode;
        }

        ///<summary>
        /// Notification email for the payment success and failure.
        ///</summary>
        public string GetPaymentNotificationEmail()
        {
            return PaymentNotificationEmail;
        }

        ///<summary>
        /// comments
        ///</summary>
        public string GetComments()
        {
            return Comments;
        }

        ///<summary>
        /// Deletion times.
        ///</summary>
        public string GetDeleted()
        {
            return Deleted;
        }

        ///<summary>
        /// customer
        ///</summary>
        public Customer GetCustomer()
        {
            return this.Customer;
        }

        ///<summary>
        /// Funding account
        ///</summary>
        public FundingAccount GetFundingAccount()
        {
            return this.FundingAccount;
        }

        ///<summary>
        /// Receiving account
        ///</summary>
        public CustomerAccount GetCustomerAccount()
        {
            return this.CustomerAccount;
        }

        ///<summary>
        /// payment authorization details
        ///</summary>
        public PaymentAuthorization GetPaymentAuthorization()
        {
            return this.PaymentAuthorization;
        }

        ///<summary>
        /// Payment network response
        ///</summary>
        public PaymentNetworkResponse GetPaymentNetworkResponse()
        {
            return this.PaymentNetworkResponse;
        }

        ///<summary>
        /// audit_info
        ///</summary>
        public AuditInfo GetAuditInfo()
        {
            return this.AuditInfo;
        }

        ///<summary>
        /// ID_CUSTOMER
        ///</summary>
        public string GetID_CUSTOMER()
        {
            return ID_CUSTOMER;
        }

        ///<summary>
        /// ID_PAYMENT
        ///</summary>
        public string GetID_PAYMENT()
        {
            return ID_PAYMENT;
        }



        /// <summary>
        /// Initializes a new instance of the Payment class.
        /// </summary>
        /// <param name="iDPAYMENT">unique Id supplied for the Payment associated with CUSTOMER to initialize.in creating a Payment for a customer. External referece OR identification number for the payment. Id may also be referred as id_payment opn some interfaces where it is encoded as a query string.</param>
        public Payment(string iDPAYMENT = null) {
            // ID_PAYMENT and Id both take the constructor argument, so Get, Update and Delete can
            // find the record whichever field the handlers read. With no argument, both stay null.
            ID_PAYMENT = iDPAYMENT;
            // Setting Id after construction does not change ID_PAYMENT. Set both if the record to
            // act on changes.
            this.Id = ID_PAYMENT;
        }



        ///<summary>
        /// Create a Payment
        ///</summary>
        public Payment ForClient(string clientKey)
        {{
            base.ForClient(clientKey);

            return this;
        }}

        ///<summary>
        /// Create a Payment
        ///</summary>
        public Payment VideChannel(string channel)
        {{
            base.VideChannel(channel);

            return this;
        }}

        ///<summary>
        /// Create a Payment: Payment account (a bank or external card account) details
        ///</summary>
        public Payment WithDetails(string paymentAmountType, string amount, string paymentDate, string paymentRequestDate, string cardCvvNumber)
        {{
            PaymentAmountType =   paymentAmountType;
            Amount =   amount;
            PaymentDate =   paymentDate;
            PaymentRequestDate =   paymentRequestDate;
            CardCvvNumber =   cardCvvNumber;

            return this;
        }}

        ///<summary>
        /// Create a Payment: Customer who is the sender or Payer
        ///</summary>
        public Payment FromAccount(FundingAccount fundingAccount)
        {{
            this.FundingAccount = fundingAccount;

            return this;
        }}

        ///<summary>
        /// Create a Payment: Customer who is the recepient or receivee
        ///</summary>
        public Payment ToAccount(CustomerAccount customerAccount)
        {{
            this.CustomerAccount = customerAccount;

            return this;
        }}

        ///<summary>
        /// Create a Payment: Authorization details of payment
        ///</summary>
        public Payment WithPaymentAuthorization(PaymentAuthorization paymentAuthorization)
        {{
            this.PaymentAuthorization = paymentAuthorization;

            return this;
        }}

        ///<summary>
        /// Create/Update a Payment: Payment Reference for Payer.
        ///</summary>
        public Payment WithReference(string paymentReference)
        {{
            PaymentReference =   paymentReference;

            return this;
        }}

        ///<summary>
        /// Create/Update a Payment: Email address is for payment notification.
        ///</summary>
        public Payment WithPaymentNotificationEmail(string paymentNotificationEmail)
        {{
            PaymentNotificationEmail =   paymentNotificationEmail;

            return this;
        }}

        ///<summary>
        /// Status
        ///</summary>
        public Payment WithStatus(string status)
        {
            Status =   status;

            return this;
        }

        ///<summary>
        /// Create a Payment: custom user defined fields associated with this Payment record (read/write).
        ///</summary>
        public Payment WithCustomFields(Dictionary<string, string> customFields)
        {{
            CustomFields =   customFields;

            return this;
        }}

        ///<summary>
        /// Memo for the payment (read/write)
        ///</summary>
        public Payment WithMemo(string comments)
        {
            Comments =   comments;

            return this;
        }

        ///<summary>
        /// Fee
        ///</summary>
        public Payment WithFee(Fee fee)
        {
            this.Fee = fee;

            return this;
        }

        ///<summary>
        /// Create a Payment: Customer who is the owner *
        ///</summary>
        public Payment ForCustomer(string iDCUSTOMER)
        {
            ID_CUSTOMER = iDCUSTOMER;
            // The customer is rebuilt through a JSON round trip. Its other properties are kept and
            // only Id is replaced with the supplied ID_CUSTOMER.
            JObject joCustomerProps = new JObject();
            //get customer dot net object to json object
            string json = null;
           
            // This makes a new Configuration on every call, only to use its ApiClient serializer.
            Configuration cfg = new Configuration();
            // If no customer was attached, the result is a Customer with only Id set. An existing
            // customer keeps its other serialized fields.
            if (this.Customer != null) {
                json = cfg.ApiClient.Serialize(this.Customer);
                joCustomerProps = JObject.Parse(json);
                //replace customer Id with the one that was supplied
                joCustomerProps.Property("id").Remove();
                // Added after the removal so the object holds exactly one "id" key. Calling Add
                // with a duplicate key on a JObject throws.
                joCustomerProps.Add("id", ID_CUSTOMER);
            } else {
                joCustomerProps.Add("id", ID_CUSTOMER);
            }

            //then json to string
            json = cfg.ApiClient.Serialize(joCustomerProps);
            //then use string to get customer back as a dot net object and set it to this.
            this.Customer = (Customer) cfg.ApiClient.DeserializeString(json, typeof(Customer));

            //return this
            return this;
        }

        ///<summary>
        /// Create a Payment
        ///</summary>
        public Payment CreatedBy(string requestor, string requestorType)
        {   
			// CreatedBy, DeletedBy, RetrievedBy and UpdatedBy all record the same requestor data.
			// The names only make the call chain read better for each operation.
			RequestedBy( requestor, requestorType);
			return this;
        }

        ///<summary>
        /// Delete a Payment
        ///</summary>
        public Payment DeletedBy(string requestor, string requestorType)
        {   
			RequestedBy( requestor, requestorType);
			return this;
        }

        ///<summary>
        /// Retrieve a Payment
        ///</summary>
        public Payment RetrievedBy(string requestor, string requestorType)
        {   
			RequestedBy( requestor, requestorType);
			return this;
        }

        ///<summary>
        /// Update a Payment
        ///</summary>
        public Payment UpdatedBy(string requestor, string requestorType)
        {   
			RequestedBy( requestor, requestorType);
			return this;
        }




        // API METHODS
        ///<summary>
        /// Create a Payment
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public Payment Create(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                // The context, live mode and endpoint are stored on this instance before the
                // handler runs. That way the handler gets both the payload and where to send it
                // from one object.
                WithContext(invocation_context, live_mode, api_end_point);

                CreatePaymentHandler handler = new CreatePaymentHandler();
                // The handler returns the payment that it builds. The caller should use the
                // returned object, since this instance may not hold the server's fields.
                return handler.Process(this);
        
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                // API failures keep their HTTP response details once converted.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Any other failure is wrapped with status code 0, which means no HTTP status was
                // available. The original exception is kept as the inner exception.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }}

        ///<summary>
        /// Delete a Payment
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public Payment Delete(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                DeletePaymentHandler handler = new DeletePaymentHandler();
                // Delete returns the object that the handler gives back. The fields that the
                // handler sends are not shown here.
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
        }}

        ///<summary>
        /// Retrieve a Payment
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public Payment Get(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                GetPaymentHandler handler = new GetPaymentHandler();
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
        }}

        ///<summary>
        /// Update a Payment
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public Payment Update(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                UpdatePaymentHandler handler = new UpdatePaymentHandler();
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
        }}

        public IEnumerator<Payment> GetEnumerator()
        {
            yield return this;
        }
    }
}
