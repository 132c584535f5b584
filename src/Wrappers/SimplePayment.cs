/*
 * Builds a one-off payment request and sends it with Create, the only method here that calls a
 * handler. Each chain method stores its arguments on this instance and returns it. WithDetails and
 * FromAccount set several fields at once, and the rest set one field each. Create sets the
 * invocation context, passes the instance to SimplePaymentHandler and returns the handler's
 * result, turning any failure into LandefenApiException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RestSharp;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    [DataContract]
    public class SimplePayment : Base
    {
        [DataMember(Name = "id")]
        public string Id;

        [DataMember(Name = "url")]
        public string Url;

        [DataMember(Name = "fee")]
        public Fee Fee;

        [DataMember(Name = "status")]
        public string Status;

        [DataMember(Name = "payment_method")]
        public string PaymentMethod;

        [DataMember(Name = "confirmation_number")]
        public string ConfirmationNumber;

        [DataMember(Name = "custom_fields")]
        public Dictionary<string, string> CustomFields;

        [DataMember(Name = "currency_code3d")]
        public string CurrencyCode3d;

        [DataMember(Name = "payment_amount_type")]
        public string PaymentAmountType;

        [DataMember(Name = "amount")]
        public string Amount;

        [DataMember(Name = "card_cvv_number")]
        public string CardCvvNumber;

        [DataMember(Name = "payment_date")]
        public string PaymentDate;

        [DataMember(Name = "payment_schedule_type")]
        public string PaymentScheduleType;

        [DataMember(Name = "payment_request_date")]
        public string PaymentRequestDate;

        [DataMember(Name = "payment_reference")]
        public string PaymentReference;

        [DataMember(Name = "expected_payment_settlement_date")]
        public string ExpectedPaymentSettlementDate;

        [DataMember(Name = "payment_entry_date")]
        public string PaymentEntryDate;

        [DataMember(Name = "payment_return_date")]
        public string PaymentReturnDate;

        [DataMember(Name = "return_code")]
        public string ReturnCode;

        [DataMember(Name = "payment_notification_email")]
        public string PaymentNotificationEmail;

        [DataMember(Name = "cryptogram")]
        public string Cryptogram;

        [DataMember(Name = "eci")]
        public string Eci;

        [DataMember(Name = "comments")]
        public string Comments;

        [DataMember(Name = "customer")]
        public Customer Customer;

        [DataMember(Name = "funding_account")]
        public FundingAccount FundingAccount;

        [DataMember(Name = "customer_account")]
        public CustomerAccount CustomerAccount;

        [DataMember(Name = "payment_network_response")]
        public PaymentNetworkResponse PaymentNetworkResponse;

        [DataMember(Name = "audit_info")]
        public AuditInfo AuditInfo;

        /// <summary>
        /// Kept as a string rather than a bool, and set only through FromAccount together with the
        /// funding account.
        /// </summary>
        [DataMember(Name = "save_funding_account")]
        public string saveFundingAccount;

        public string GetId() { return this.Id; }  

        public string GetUrl() { return this.Url; }  

        public Fee GetFee() { return this.Fee; }

        public string GetStatus() { return this.Status; }  

        public string GetPaymentMethod() { return this.PaymentMethod; }  

        public string GetConfirmationNumber() { return this.ConfirmationNumber; }  

        public Dictionary<string, string> GetCustomFields() { return this.CustomFields; }  

        public string GetCurrencyCode3d() { return this.CurrencyCode3d; }  

        public string GetPaymentAmountType() { return this.PaymentAmountType; }  

        public string GetAmount() { return this.Amount; }  

        public string GetCardCvvNumber() { return this.CardCvvNumber; }  

        public string GetPaymentDate() { return this.PaymentDate; }  

        public string GetPaymentScheduleType() { return this.PaymentScheduleType; }  

        public string GetPaymentRequestDate() { return this.PaymentRequestDate; }  

        public string GetPaymentReference() { return this.PaymentReference; }  

        public string GetExpectedPaymentSettlementDate() { return this.ExpectedPaymentSettlementDate; }  

        public string GetPaymentEntryDate() { return this.PaymentEntryDate; }  

        public string GetPaymentReturnDate() { return this.PaymentReturnDate; }  

        public string GetReturnCode() { return this.ReturnCode; }  

        public string GetPaymentNotificationEmail() { return this.PaymentNotificationEmail; }  

        public string GetCryptogram() { return this.Cryptogram; }  

        public string GetEci() { return this.Eci; }  

        public string GetComments() { return this.Comments; }  

        public Customer GetCustomer() { return this.Customer; }

        public FundingAccount GetFundingAccount() { return this.FundingAccount; }

        public CustomerAccount GetCustomerAccount() { return this.CustomerAccount; }

        public PaymentNetworkResponse GetPaymentNetworkResponse() { return this.PaymentNetworkResponse; }

        public AuditInfo GetAuditInfo() { return this.AuditInfo; }

        public string GetSaveFundingAccount() { return this.saveFundingAccount; }  

        /// <summary>
        /// Hidden with new so a chain keeps the SimplePayment type; the base call does the work and
        /// this object is returned.
        /// </summary>
        new public SimplePayment ForClient(string clientKey)
        {
            base.ForClient(clientKey);
            return this;
        } 

       new public SimplePayment VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        } 

       /// <summary>
       /// All five fields are overwritten on every call, so passing null clears a value set
       /// earlier.
       /// </summary>
       public SimplePayment WithDetails(string paymentAmountType, string amount, string paymentDate, string paymentRequestDate, string cardCvvNumber)
        { 
            this.PaymentAmountType =paymentAmountType;
            this.Amount =amount;
            this.PaymentDate =paymentDate;
            this.PaymentRequestDate =paymentRequestDate;
            this.CardCvvNumber =cardCvvNumber;
            return this;
        }

       /// <summary>
       /// Sets the funding account and the save flag together, so a second call replaces both.
       /// </summary>
       public SimplePayment FromAccount(FundingAccount fundingAccount, string saveFundingAccount)
        { 
            this.FundingAccount =fundingAccount;
            this.saveFundingAccount =saveFundingAccount;
            return this;
        }

       /// <summary>
       /// Fills a field separate from FromAccount's, so the two can be called in either order.
       /// </summary>
       public SimplePayment ToAccount(CustomerAccount customerAccount)
        { 
            this.CustomerAccount =customerAccount;
            return this;
        }

       public SimplePayment WithReference(string paymentReference)
        { 
            this.PaymentReference =paymentReference;
            return this;
        }

       public SimplePayment WithPaymentNotificationEmail(string paymentNotificationEmail)
        { 
            this.PaymentNotificationEmail =paymentNotificationEmail;
            return this;
        }

       public SimplePayment WithCustomFields(Dictionary<string, string> customFields)
        { 
            this.CustomFields =customFields;
            return this;
        }

       public SimplePayment WithMemo(string comments)
        { 
            this.Comments =comments;
            return this;
        }

        public SimplePayment WithFee(Fee fee)
        { 
            this.Fee = fee;
            return this;
        }

        /// <summary>
        /// Takes a whole Customer object, unlike Refund.ForCustomer, which takes an id string.
        /// </summary>
        public SimplePayment ForCustomer(Customer customer)
        { 
            this.Customer =customer;
            return this;
        }

       public SimplePayment WithCryptogram(string cryptogram)
        { 
            this.Cryptogram =cryptogram;
            return this;
        }

       public SimplePayment WithEci(string eci)
        { 
            this.Eci =eci;
            return this;
        }


        /// <summary>
        /// Passes requestor and type to the inherited RequestedBy; this class has no RetrievedBy
        /// counterpart.
        /// </summary>
        public SimplePayment CreatedBy(string requestor, string requestorType)
        { 
            this.RequestedBy(requestor, requestorType);
            return this;
        }

        /// <summary>
        /// WithContext runs inside the try before SimplePaymentHandler is created, so a failure in
        /// setting the context is wrapped like one from Process. The ApiException catch must
        /// precede the general one, as C# requires.
        /// </summary>
        public SimplePayment Create(InvocationContext invocation_context,
                             string live_mode = null,
                             string api_end_point = null)
        {
            try
            {
                WithContext(invocation_context, live_mode, api_end_point);
                SimplePaymentHandler handler = new SimplePaymentHandler();
                return handler.Process(this);
            }
            catch (ApiException ex)
            {
                // Server errors are rebuilt from the HTTP response into LandefenApiException.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception ex)
            {
                // Any other failure, including one from WithContext, becomes LandefenApiException
                // with the original message, 0 as the second argument and the original exception.
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }  
        /// <summary>
        /// Yields this payment once for foreach.
        /// </summary>
        new public IEnumerator<SimplePayment> GetEnumerator()
        {
            yield return this;
        } 
    }
}
